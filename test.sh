#!/bin/bash
# Builds the program and runs it twice, each time with a file of ours bound over /etc/environment
# in a private mount namespace, so the machine's own file is never read or written.
cd "$(dirname "$0")" && dotnet build -v q || exit 1
t=$(mktemp -d) p=0 f=0
P=PATH=/usr/local/sbin:/usr/local/bin:/usr/sbin:/usr/bin:/sbin:/bin:/usr/games:/usr/local/games
check() { if "$@"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $*"; fi; }
run() {
	printf '%s\n' "$@" > $t/env; cp $t/env $t/before
	unshare -m sh -c "mount --bind $t/env /etc/environment && bin/Debug/net10.0/P_1004_BORRAR_ENV" > $t/out
}
run AWS_ACCESS_KEY_ID=AKIA1 AWS_SECRET_ACCESS_KEY=ab=cd LANG=C
check diff - $t/out <<<$'AWS_ACCESS_KEY_ID=****\nAWS_SECRET_ACCESS_KEY=****\nLANG=C\n\nCambiado el texto\nDone'
check cmp $t/env <(printf %s $P)
run LANG=C AWS_REGION=eu-west-1
check diff - $t/out <<<$'LANG=C\nAWS_REGION=****\n\nDone'
check cmp $t/env $t/before
echo "$p passed, $f failed"
((f == 0))
