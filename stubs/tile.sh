#!/usr/bin/env bash
# Stand-in for one tile of the table, a device that is not here: sends each argument as one
# frame (one UDP datagram) to the program on this machine, at TableServer.Port's default.
for frame in "$@"
do
    printf '%s' "$frame" > /dev/udp/127.0.0.1/5000
    sleep 0.3
done
