#!/bin/bash
# Builds and starts Speech Tool V4 under Mono, with the stand-ins of stubs/: BriviVo's
# lists served on localhost:8765, the recorder and xdg-open on PATH, and the ALSA device
# that writes to a file. Without a display it runs under Xvfb.
here=$(cd "$(dirname "$0")" && pwd)
if [ -z "$DISPLAY" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"; fi
dotnet build "$here/src" -c Release -v q -nologo >&2 || exit 1
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$here/stubs/brivivo" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
export PATH="$here/stubs/bin:$PATH" MONO_IOMAP=all
export ALSA_CONFIG_PATH="/usr/share/alsa/alsa.conf:$here/stubs/alsa.conf"
mono "$here/src/bin/Release/net48/SpeechToolV4.exe"
