#!/bin/sh
# Installs what is missing (Debian packages, NuGet packages), builds, then runs the tests against the
# site started by ./start.sh with a throwaway database. Its last line is "N passed, N failed".
# The site's ports (8080, 9000, 3307) must be free: stop a running ./start.sh first.
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-devel mono-fastcgi-server4 nginx mariadb-server; do
	dpkg -s $package >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
	SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
	$SUDO apt-get update && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y $missing
fi
dotnet build Secretaria.slnx

RUN_DIR=$(mktemp -d)
export RUN_DIR
./start.sh >"$RUN_DIR/start.log" 2>&1 &
SITE=$!
trap 'kill $SITE 2>/dev/null; wait $SITE 2>/dev/null' EXIT
tries=0
until curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx; do
	tries=$((tries + 1))
	if [ $tries -gt 120 ]; then cat "$RUN_DIR/start.log"; echo "the site did not start"; exit 1; fi
	sleep 1
done
status=0
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	tests/Secretaria.Tests/bin/Debug/net48/Secretaria.Tests.dll -xml "$RUN_DIR/results.xml" || status=$?
python3 -c "import sys, xml.etree.ElementTree as t; a = t.parse(sys.argv[1]).getroot().find('assembly'); print(a.get('passed') + ' passed, ' + str(int(a.get('failed')) + int(a.get('errors'))) + ' failed')" "$RUN_DIR/results.xml"
exit $status
