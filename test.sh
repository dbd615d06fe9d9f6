#!/bin/bash
# Builds every project of Wizard.slnx and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Wizard.slnx -nologo -v:q
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
xvfb-run -a mono "$RUNNER" tests/Wizard.Tests/bin/Debug/net48/Wizard.Tests.dll -parallel none "$@"
xvfb-run -a mono "$RUNNER" tests/Wizard.Excel.Tests/bin/Debug/net48/Wizard.Excel.Tests.dll -parallel none "$@"
