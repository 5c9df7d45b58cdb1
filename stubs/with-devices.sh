#!/usr/bin/env bash
# Runs a command in the current folder (the program's) beside the device stand-ins of devices.py, with
# the pseudo-terminal shim pty_ioctl.c preloaded and MONO_IOMAP=all; the hardware file is VXCAN_HARDWARE,
# else this folder's example. Exits with the command's code.
here=$(cd "$(dirname "$0")" && pwd)
export VXCAN_HARDWARE=${VXCAN_HARDWARE:-$here/VxCAN_Hardware.txt}
gcc -shared -fPIC -o pty_ioctl.so "$here/pty_ioctl.c" -ldl || exit 1
coproc DEVICES { exec python3 "$here/devices.py"; }
read -r ready <&"${DEVICES[0]}"
[ "$ready" = ready ] || exit 1
MONO_IOMAP=all LD_PRELOAD=$PWD/pty_ioctl.so "$@"
rc=$?
kill "$DEVICES_PID"
wait "$DEVICES_PID" 2>/dev/null
exit $rc
