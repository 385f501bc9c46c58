#!/usr/bin/env bash
# Baut das Prüfsystem (Release) und führt alle Tests aus: Mono unter Xvfb, MariaDB auf 127.0.0.1.
# Fehlende Debian-Pakete werden installiert (als root).
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD

bash pakete.sh mono-complete xvfb xauth mariadb-server libpcap0.8 gcc

dotnet build -c Release tests/Pruefsystem.Tests.csproj

# MariaDB mit eigenem Datenordner auf 127.0.0.1:3306, Benutzer pruef/pruef für die Tests
db=$(mktemp -d)
mariadb-install-db --no-defaults --datadir="$db/data" --user=root >/dev/null
mariadbd --no-defaults --datadir="$db/data" --socket="$db/sock" --port=3306 --bind-address=127.0.0.1 \
    --user=root --pid-file="$db/pid" >"$db/log" 2>&1 &
dbpid=$!
trap 'kill $dbpid 2>/dev/null; wait $dbpid 2>/dev/null; rm -rf "$db"' EXIT
for _ in $(seq 60); do mariadb-admin --socket="$db/sock" ping >/dev/null 2>&1 && break; sleep 0.5; done
mariadb --socket="$db/sock" -uroot -e \
    "CREATE USER 'pruef'@'127.0.0.1' IDENTIFIED BY 'pruef'; GRANT ALL ON *.* TO 'pruef'@'127.0.0.1';"

runner=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
# eigener HOME: die Tests arbeiten in $HOME/Pruef_config_vario
mkdir "$db/home"
export HOME="$db/home" MONO_IOMAP=all PATH="$root/stubs:$PATH"
set +e
xvfb-run -a -s "-screen 0 1600x1000x24" mono "$runner" tests/bin/Release/net48/Pruefsystem.Tests.dll \
    -parallel none -noshadow | tee "$db/out.txt"
rc=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$db/out.txt" | tail -1)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+)/\1/')
# Environment.Exit im Programm beendet den Runner ohne Zusammenfassung: dann ist der Lauf gescheitert
[ -n "$total" ] || { echo "Testlauf ohne Ergebnis abgebrochen"; exit 1; }
echo "$((total - failed)) passed, $failed failed"
exit $rc
