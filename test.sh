#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono (and Xvfb where no display is set).
# Prints one closing line "N passed, N failed"; exits non-zero when the build breaks or a test fails.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Attendance.sln -c Debug -nologo -v q -clp:ErrorsOnly || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/Attendance.Tests/bin/Debug/net48
xml=$(mktemp /tmp/xunit-XXXXXX.xml)
run=(mono "$runner" "$out/Attendance.Tests.dll" -parallel none -noshadow -xml "$xml" "$@")
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
rc=$?
python3 - "$xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    r = ET.parse(sys.argv[1]).getroot()
    p = sum(int(a.get("passed", 0)) for a in r.iter("assembly"))
    f = sum(int(a.get("failed", 0)) + int(a.get("errors", 0)) for a in r.iter("assembly"))
except Exception:
    p, f = 0, 1
print(f"{p} passed, {f} failed")
PY
rm -f "$xml"
exit $rc
