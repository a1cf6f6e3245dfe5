#!/usr/bin/env bash
# Brings up stand-ins for what this machine lacks, runs the command given, and takes them down:
# an X display (Xvfb, through xvfb-run) where there is none.
set -e
cd "$(dirname "$0")/.."
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
# Mono maps the program's Windows paths (Desktop + "\\TERMINAL.LOG") onto this file system.
export MONO_IOMAP=all
mkdir -p "$HOME/Desktop"
"$@"
