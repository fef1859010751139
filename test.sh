#!/usr/bin/env bash
# Builds everything and runs the tests (services up first; Mono under Xvfb; no shadow copies, so the win32
# stand-in beside the assemblies is found).
set -e
source "$(dirname "$0")/stubs/env.sh"
cd "$root"
bash stubs/services.sh
dotnet build mibevex.slnx
# A home of its own, so the file dialogs don't start in a folder that an earlier run of the program left in Mono's
# dialog settings (~/.mono/mwf_config).
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
HOME="$(mktemp -d)" xvfb-run -a mono "$runner" \
  tests/AxBRAVAACXLib.Tests/bin/Debug/net48/AxBRAVAACXLib.Tests.dll \
  tests/mibevex.Tests/bin/Debug/net48/mibevex.Tests.dll -noshadow
