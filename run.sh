#!/usr/bin/env bash
# Builds, then starts the stand-in document server and the agent on the current DISPLAY.
set -e
cd "$(dirname "$0")"
dotnet build Elmetro.Di.Agent.slnx -v q -nologo
export MONO_IOMAP=all
app=src/bin/Debug/net48
# Files of other products that the update check looks for: blank placeholders, each .tlb newer than its .dll.
for f in ElmetroDiCom Elmetro.Ef.Eform Elmetro.Ef.Chuna Elmetro.Dynamic; do
  [ -e "$app/$f.dll" ] || touch -d 2000-01-01 "$app/$f.dll"
  [ -s "$app/$f.tlb" ] || echo placeholder > "$app/$f.tlb"
done
# The agent keeps its local settings in C:\Temp\ELMETRO, which Mono maps to C:/Temp/ELMETRO under the working folder.
mkdir -p "$app/C:/Temp/ELMETRO"
(cd stubs/DocServer/bin/Debug/net48 && exec mono DocServer.exe 18080) &
server=$!
trap 'kill $server' EXIT
sleep 1
cd "$app"
dir=$PWD
mono belrinex.exe || true
# 재시작 starts a new agent from this folder and ends the old one: keep the server while any agent started here runs.
running() { for p in $(pgrep -f 'belrinex\.exe'); do [ "$(readlink /proc/$p/cwd)" = "$dir" ] && return 0; done; return 1; }
while running; do sleep 1; done
