#!/bin/sh
# Stand-in for the device: gdbserver (Debian) runs the program on this machine, and returns once
# the device is ready; gdbserver (and socat) end with the debug session.
#   device.sh gateway PROGRAM.elf
#       a "BREW MP" gateway device: gdbserver listens on :60891.
#   device.sh serial PROGRAM.elf COMn COMm
#       a USB serial device: Mono's LocalMachine registry gets the keys its driver makes for a
#       diagnostics port COMn and a modem port COMm of one USB device, and a pty link named
#       \\.\COMm beside the program (gdb's working directory) is bridged to gdbserver.
set -e
program=$(realpath "$2")
case $1 in
gateway)
    gdbserver :60891 "$program" >/dev/null 2>&1 &
    ;;
serial)
    registry=/etc/mono/registry/LocalMachine/system/currentcontrolset
    key() {  # path (lower case), then name type data for each value
        dir=$registry/$1; shift
        mkdir -p "$dir"
        { echo "<values>"; while [ $# -gt 0 ]; do
            printf '<value name="%s"\ntype="%s">%s</value>\n' "$1" "$2" "$(printf '%s' "$3" | sed 's/&/\&amp;/g')"; shift 3
        done; echo "</values>"; } > "$dir/values.xml"
    }
    port() {  # device class, interface, device instance, description, port name
        instance=$(printf '%s' "$3" | tr 'A-Z\\' 'a-z/')
        key "control/deviceclasses/$1/$2" DeviceInstance string "$3"
        key "control/deviceclasses/$1/$2/#/control" Linked int 1
        key "enum/$instance" DeviceDesc string "$4"
        key "enum/$instance/device parameters" PortName string "$5"
    }
    port '{86e0d1e0-8089-11d0-9ce4-08003e301f73}' '##?#usb#vid_05c6&pid_9002&mi_01#6&2c2d1bd0&0&0001#{86e0d1e0-8089-11d0-9ce4-08003e301f73}' \
        'USB\VID_05C6&PID_9002&MI_01\6&2C2D1BD0&0&0001' 'USB Diagnostics Port' "$3"
    port '{2c7089aa-2e0e-11d1-b114-00c04fc2aae4}' '##?#usb#vid_05c6&pid_9002&mi_00#6&2c2d1bd0&0&0000#{2c7089aa-2e0e-11d1-b114-00c04fc2aae4}' \
        'USB\VID_05C6&PID_9002&MI_00\6&2C2D1BD0&0&0000' 'USB Modem' "$4"
    gdbserver :60892 "$program" >/dev/null 2>&1 &
    sleep 1
    cd "$(dirname "$program")"
    rm -f "\\\\.\\$4"
    # socat reads a backslash as an escape, so each one is doubled; with wait-slave it ends when gdb
    # closes the pty, and so gdbserver sees the session end
    socat "PTY,link=\\\\\\\\.\\\\$4,rawer,wait-slave" TCP:127.0.0.1:60892 >/dev/null 2>&1 &
    ;;
*)
    echo "usage: $0 gateway PROGRAM.elf | $0 serial PROGRAM.elf COMn COMm" >&2
    exit 2
    ;;
esac
sleep 1
