#!/usr/bin/env bash
# Builds PEX2, the stand-ins and the tests, then runs the tests with xunit's console runner under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/PEX2.Tests/PEX2.Tests.csproj -nologo -v q
mkdir -p stubs/ptyioctl/bin && gcc -shared -fPIC -o stubs/ptyioctl/bin/ptyioctl.so stubs/ptyioctl/ptyioctl.c -ldl
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
xvfb-run -a env LD_PRELOAD="$PWD/stubs/ptyioctl/bin/ptyioctl.so" mono "$runner" tests/PEX2.Tests/bin/Debug/net48/PEX2.Tests.dll -parallel none "$@" | tee /tmp/pex2-tests.log
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/pex2-tests.log |
  awk '{t+=$1; e+=$2; f+=$3; s+=$4} END {printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s}'
exit $rc
