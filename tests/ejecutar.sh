#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb; each run creates and drops its own database.
set -euo pipefail
raiz=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$raiz/Modulo_ControlPresencia.slnx" -nologo -v q
consola=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
timeout 1200 xvfb-run -a -s "-screen 0 1280x800x24" mono "$consola" "$raiz/tests/bin/Debug/net48/Pruebas.dll" -parallel none -noshadow "$@"
