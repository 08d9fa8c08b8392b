#!/usr/bin/env bash
# Builds Velmelix and starts it under Mono; arguments (a .gpx or .mobc file) are passed on.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/velmelix.csproj" -nologo -v q -clp:NoSummary >&2
export MONO_IOMAP=all
exe="$here/bin/Debug/net48/velmelix.exe"
if [ -n "$DISPLAY" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a mono "$exe" "$@"; fi
