#!/bin/sh
# Stand-in for the phone's programs that the radio starts: Internet Explorer (Windows/iexplore.exe),
# Windows Media Player (Windows/wmplayer.exe) and the TCPMP player (TCPMP/player.exe). The build
# copies this script to each of those names; it appends its name and arguments to device.log in
# the working folder.
echo "$(basename "$0") $*" >> device.log
