#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono inside Xvfb, with the stand-ins: the opener
# (stubs/opener first on PATH, its log in VELMELIX_OPENED) and the PDF printer (stubs/printer.sh); the tests start
# the web-service stand-in themselves.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/velmelix.Tests/velmelix.Tests.csproj -nologo -v q
export MONO_IOMAP=all
out=tests/velmelix.Tests/bin/Debug/net48
export PATH="$PWD/stubs/opener:$PATH" VELMELIX_OPENED="$PWD/$out/opened.txt"
sh stubs/printer.sh
status=0
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  $out/velmelix.Tests.dll -parallel none -noshadow -xml $out/results.xml "$@" || status=$?
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print("tests: %s passed, %s failed, %s skipped" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors', 0)), a.get('skipped')))
PY
exit $status
