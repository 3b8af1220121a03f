#!/bin/bash
# Starts the program against the stand-ins: builds it, runs the audiobook site stand-in on
# 127.0.0.1:18080 in the background, runs the program with stubs/bin first on PATH (shutdown,
# iexplore.exe), and stops the stand-in when the program exits. Needs a DISPLAY; where there is
# none: xvfb-run -a bash stubs/run.sh
set -e
cd "$(dirname "$0")/.."
dotnet build src/PlayInternetAudiobook.csproj
dotnet build stubs/AudiobookSite/AudiobookSite.csproj
mono stubs/AudiobookSite/bin/Debug/net48/AudiobookSite.exe 18080 &
site=$!
trap 'kill $site' EXIT
until (echo > /dev/tcp/127.0.0.1/18080) 2>/dev/null; do sleep 0.2; done
PATH="$PWD/stubs/bin:$PATH" mono src/bin/Debug/net48/PlayInternetAudiobook.exe
