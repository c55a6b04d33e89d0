#!/usr/bin/env bash
# Installs what the build and the tests need, builds every part in the solution and runs every test assembly
# with NUnit's console runner on Mono under Xvfb. Closing line: "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
command -v gcc >/dev/null || need+=(gcc)
# the Excel ODBC driver stand-in (stubs/ExcelOdbc) hands on to the SQLite ODBC driver; its parts workbook is made with sqlite3
command -v isql >/dev/null || need+=(unixodbc)
ls /usr/lib/*/odbc/libsqlite3odbc.so >/dev/null 2>&1 || need+=(libsqliteodbc)
command -v sqlite3 >/dev/null || need+=(sqlite3)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
dotnet build Fensarex.sln -c Release -nologo -v:q
runner=$(ls ~/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe)
tests=()
for p in $(dotnet sln Fensarex.sln list | grep '\.csproj$'); do
  asm=$(basename "$p" .csproj)
  if [ -f "out/$asm.dll" ]; then tests+=("out/$asm.dll"); elif [ -f "out/$asm.exe" ]; then tests+=("out/$asm.exe"); fi
done
mkdir -p out/test-results
set +e
MONO_IOMAP=all xvfb-run -a mono "$runner" "${tests[@]}" --skipnontestassemblies --noheader --inprocess --timeout=120000 \
  --work=out/test-results --result=TestResult.xml
rc=$?
set -e
python3 - out/test-results/TestResult.xml <<'PY'
import sys, xml.etree.ElementTree as ET
r = ET.parse(sys.argv[1]).getroot()
print(f"{r.get('passed')} passed, {r.get('failed')} failed")
PY
exit $rc
