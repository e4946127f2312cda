#!/usr/bin/env bash
# Builds, starts the Sina API stand-in on the 127.0.0.1 port that App.config's ApiUrl names,
# and runs the program under Mono with the stand-ins of stubs/; the stand-in stops with it.
set -e
cd "$(dirname "$0")"
dotnet build MicroBlog.slnx -v q -nologo
port=$(grep -o '127\.0\.0\.1:[0-9]*' src/MicroBlog/App.config | cut -d: -f2)
(cd stubs/SinaApiStub/bin/Debug/net48 && exec mono SinaApiStub.exe "$port" "$@") &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
export PATH="$PWD/stubs:$PATH" FONTCONFIG_FILE="$PWD/stubs/fonts.conf"
cd src/MicroBlog/bin/Debug/net48
mono MicroBlog.exe
