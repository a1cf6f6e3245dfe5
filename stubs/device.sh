#!/usr/bin/env bash
# Stand-in for the controller on the serial port, behind the pty that socat makes (see up.sh):
# it answers each line it receives with "OK " and the line.
while IFS= read -r line; do
    echo "OK ${line%$'\r'}"
done
