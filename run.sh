#!/bin/bash
# Builds and starts the control panel under Mono, on the present display or else under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono DBControlPanel.exe; else exec xvfb-run -a mono DBControlPanel.exe; fi
