#!/bin/bash
# Builds every project of Wizard.slnx and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Wizard.slnx -nologo -v:q
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
# Mono can abort inside libgdiplus (a font freed on the finalizer thread found the native heap corrupt): an assembly
# whose run died of a signal, not of a failed test, runs once more.
for tests in Wizard.Tests Wizard.Excel.Tests; do
  xvfb-run -a mono "$RUNNER" tests/$tests/bin/Debug/net48/$tests.dll -parallel none "$@" || { rc=$?; [ $rc -gt 128 ] || exit $rc
    echo "$tests: the test run died of signal $((rc - 128)); running it again"
    xvfb-run -a mono "$RUNNER" tests/$tests/bin/Debug/net48/$tests.dll -parallel none "$@"; }
done
