#!/usr/bin/env bash
# Builds both programs, the stub libraries and the tests, then runs the tests under Mono and Xvfb.
# Prints one line "N passed, N failed" and exits non-zero when a test failed.
set -e
cd "$(dirname "$0")"
dotnet build Giraffe.slnx -c Release
out=tests/Giraffe.Tests/bin/Release/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f "$out/results.xml"
set +e
xvfb-run -a -s "-screen 0 1024x768x24" mono "$runner" "$out/Giraffe.Tests.dll" -xml "$out/results.xml" -noshadow -appdomains denied "$@"
set -e
python3 - "$out/results.xml" <<'PY'
import os, sys, xml.etree.ElementTree as ET
if not os.path.exists(sys.argv[1]):
    print('0 passed, 1 failed: the test run ended without results')
    sys.exit(1)
a = ET.parse(sys.argv[1]).getroot().find('assembly')
passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
print('%d passed, %d failed' % (passed, failed))
sys.exit(1 if failed or passed == 0 else 0)
PY
