#!/usr/bin/env bash
# `bash run.sh` builds the solution, starts what the tests need (Xvfb, the SQL Server stand-in on
# a fresh database, an FTP server, CUPS with its PDF printer), runs every test assembly under
# Mono with xunit.console, stops them again and prints one closing line "N passed, N failed".
# `bash run.sh example` starts the same and runs the example program instead.
set -u
cd "$(dirname "$0")"
dotnet build Backend.sln -nologo -v q -clp:ErrorsOnly || exit 1
export MONO_IOMAP=all
run=$(mktemp -d)
pids=()
stop() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$run"; }
trap stop EXIT
Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & pids+=($!)
export DISPLAY=:99
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 14330 --db "$run/test.db" \
  --schema database/schema.sql --user sa --password 'Danbao#2026' --errors "$run/sql-errors.txt" >/dev/null & pids+=($!)
mkdir -p "$run/ftp"
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u ftpuser -P ftppwd -d "$run/ftp" -w >/dev/null 2>&1 & pids+=($!)
cupsd -f >/dev/null 2>&1 & pids+=($!)
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "^scheduler is running" && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
lpadmin -d PDF
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
if [ "${1:-}" = example ]; then
  cd example/bin/Debug/net48 && mono Example.exe
  exit
fi
passed=0; failed=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  out=$(cd "$(dirname "$dll")" && timeout 900 mono xunit.console.exe "$(basename "$dll")" -noshadow -noappdomain 2>&1)
  echo "$out"
  total=$(echo "$out" | sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p')
  [ -n "$total" ] || total="1 1 0 0"
  set -- $total
  passed=$((passed + $1 - $2 - $3 - $4)); failed=$((failed + $2 + $3))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
