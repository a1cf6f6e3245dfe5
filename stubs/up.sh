#!/usr/bin/env bash
# Brings up stand-ins for what this machine lacks, runs the command given, and takes them down:
# - an X display (Xvfb, through xvfb-run) where there is none;
# - the serial device: socat makes a pty at /tmp/ttyTERMINAL with device.sh on its other end,
#   and ptyioctl.c, preloaded, lets Mono's SerialPort open that pty;
# - Notepad: notepad.sh, first on PATH under the name that the program starts.
set -e
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
cd "$(dirname "$0")/.."
stubs=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$stubs"' EXIT
gcc -shared -fPIC -o "$stubs/ptyioctl.so" stubs/ptyioctl.c -ldl
socat PTY,link=/tmp/ttyTERMINAL,rawer EXEC:stubs/device.sh &
while [ ! -e /tmp/ttyTERMINAL ]; do sleep 0.1; done
# Held open here, so that the pty stays up while the program closes and opens the port.
exec 4<>/tmp/ttyTERMINAL
ln -s "$PWD/stubs/notepad.sh" "$stubs/Notepad.exe "
export PATH="$stubs:$PATH" LD_PRELOAD="$stubs/ptyioctl.so"
# Mono maps the program's Windows paths (Desktop + "\\TERMINAL.LOG") onto this file system.
export MONO_IOMAP=all
mkdir -p "$HOME/Desktop"
"$@"
