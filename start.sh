#!/usr/bin/env bash
# Starts the program on the stand-in host with a fresh copy of stubs/host-data in run/, so a run changes no tracked file.
# Commands are read from standard input (README). Arguments, if any, replace the default "-f <input file list>".
set -e
root="$(cd "$(dirname "$0")" && pwd)"
out=$(dotnet build "$root/src/CutSettingTool.csproj" -nologo -v q 2>&1) || { echo "$out" >&2; exit 1; }
rm -rf "$root/run" && mkdir -p "$root/run/stubs" && cp -r "$root/stubs/host-data" "$root/run/stubs/"
cd "$root/run"
export HEADLESS_APPDATA="$root/run/appdata"
[ $# -gt 0 ] || set -- -f stubs/host-data/CutSettingToolInput.json
exec dotnet "$root/src/bin/Debug/net10.0/CutSettingTool.dll" "$@"
