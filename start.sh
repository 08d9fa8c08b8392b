#!/usr/bin/env bash
# Builds Velmelix and starts it under Mono; arguments (a .gpx or .mobc file) are passed on.
# With the stand-ins for its hosts: the web services (stubs/WebServices, on 127.0.0.1:$VELMELIX_PORT, default 8079,
# unless VELMELIX_SERVICES already names one), the opener (stubs/opener, logging to $VELMELIX_OPENED) and the
# PDF printer (stubs/printer.sh).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/velmelix.csproj" -nologo -v q -clp:NoSummary >&2
dotnet build "$here/stubs/WebServices/WebServices.csproj" -nologo -v q -clp:NoSummary >&2
export MONO_IOMAP=all
exe="$here/bin/Debug/net48/velmelix.exe"
if [ -z "$VELMELIX_SERVICES" ]; then
  mono "$here/stubs/WebServices/bin/Debug/net48/WebServices.exe" "${VELMELIX_PORT:-8079}" >/dev/null &
  server=$!
  trap 'kill $server 2>/dev/null' EXIT
  export VELMELIX_SERVICES="http://127.0.0.1:${VELMELIX_PORT:-8079}"
fi
data="${XDG_CONFIG_HOME:-$HOME/.config}/Velmelix"
mkdir -p "$data"
export PATH="$here/stubs/opener:$PATH" VELMELIX_OPENED="${VELMELIX_OPENED:-$data/opened.txt}"
sh "$here/stubs/printer.sh"
if [ -n "$DISPLAY" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
