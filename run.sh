#!/bin/sh
# Starts the radio: builds it where needed, starts the stand-in directory server (stubs/server.py)
# on a free loopback port, and runs the program on $DISPLAY through it as its proxy, with the
# program's folder as the working folder. The server stops when the program ends.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/bin/Debug/net48"
dotnet build "$here/WmpRadio.csproj" -nologo -v q
port_file=$(mktemp)
python3 "$here/stubs/server.py" 0 > "$port_file" &
server=$!
trap 'kill $server; rm -f "$port_file"' EXIT
trap 'exit 1' INT TERM HUP
while [ ! -s "$port_file" ]; do kill -0 $server; sleep 0.1; done
cd "$out"
http_proxy="http://127.0.0.1:$(cat "$port_file")" mono WmpRadio.exe
