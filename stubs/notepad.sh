#!/usr/bin/env bash
# Stand-in for Notepad, which Scripts > New and Scripts > Edit start: up.sh links it first on
# PATH under the name that the program starts, "Notepad.exe ". It opens the file in xedit.
exec xedit "$@"
