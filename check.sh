#!/bin/bash
# Installs what is missing (Mono, Xvfb, xdg-utils, PostgreSQL), starts the database, builds and runs all tests.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xdg-open >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth xdg-utils >/dev/null
fi
bash start-postgres.sh
MONO_IOMAP=all xvfb-run -a dotnet test tests/DBControlPanel.Tests
