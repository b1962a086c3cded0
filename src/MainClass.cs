/*
 * Prints /etc/environment with lines containing "AWS_" masked, then overwrites the whole file with
 * one PATH line if "AWS_ACCESS" appears anywhere.
 */
using System;

namespace P_1004_BORRAR_ENV{
	class MainClass{
		public MainClass(){
		}
		public static void Main(string[] args){
			const string texto_fichero = "/etc/environment";
			string fichero = System.IO.File.ReadAllText(texto_fichero);
			foreach (string linea in fichero.Split('\n')){
				// A masked line without '=' prints whole, followed by "=****".
				System.Console.WriteLine(linea.Contains("AWS_") ? linea.Split('=')[0] + "=****" : linea);
			}
			//Comprobar si tenermos las variables de access key
			if (fichero.Contains("AWS_ACCESS")){
				// Every other line is discarded, not only AWS ones.
				fichero = "PATH=/usr/local/sbin:/usr/local/bin:/usr/sbin:/usr/bin:/sbin:/bin:/usr/games:/usr/local/games";
				System.IO.File.WriteAllText(texto_fichero, fichero);
				System.Console.WriteLine("Cambiado el texto");

			}

			System.Console.WriteLine("Done");
		}
	}
}
