#!/usr/bin/env python3
"""Stand-in for the CAN converters themselves, run in the program's folder beside it.

For each COM module of the hardware file (VXCAN_HARDWARE, else VxCAN_Hardware.txt here) it makes a
pseudo-terminal linked as COM<address> and answers "#PM" (module name), "#A" (address) and "S" (CAN baud
index, then the serial baud rate); a module in setup mode answers "!S..." with two hex checksum digits,
one in run mode "!R...". For each Ethernet module it answers "99#PM" with the module name on TCP port
10000 of its address. Prints "ready" once everything listens; removes its links when it ends.
"""
import os, pty, signal, socket, sys, threading, tty

COM_TYPES, ETHERNET = {"1001", "1002", "1005"}, "1000"


def answer(fields, cmd):
    address, baud, name, mode, can_baud = fields[1], fields[2], fields[3], fields[5], fields[6]
    status = "!R" if mode == "run" else "!S"
    replies = {"#PM": status + name, "#A": status + "%02X" % int(address), "S": "!%X%s" % (int(can_baud), baud)}
    reply = replies.get(cmd, "?")
    if mode != "run":
        reply += "%02X" % (sum(map(ord, reply)) & 0xFF)
    return reply + "\r"


def serve_com(master, fields):
    line = b""
    while True:
        data = os.read(master, 256)
        for byte in data:
            if byte == 13:
                os.write(master, answer(fields, line.decode()).encode())
                line = b""
            else:
                line += bytes([byte])


def serve_tcp(server, name):
    while True:
        conn, _ = server.accept()
        with conn:
            request = conn.recv(64)
            conn.sendall(name.encode() if request.endswith(b"#PM") else b"?")


def main():
    path = os.environ.get("VXCAN_HARDWARE") or "VxCAN_Hardware.txt"
    ports = [line.split() for line in open(path)]
    ports = [f for f in ports if len(f) >= 5 and not f[0].startswith("#")]
    links, listening, slaves = [], set(), []
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        for fields in ports:
            if fields[0] in COM_TYPES:
                master, slave = pty.openpty()
                tty.setraw(slave)
                slaves.append(slave)  # kept open, or the master reads EIO once the program closes the port
                link = "COM" + fields[1]
                if os.path.lexists(link):
                    os.remove(link)
                os.symlink(os.ttyname(slave), link)
                links.append(link)
                threading.Thread(target=serve_com, args=(master, fields), daemon=True).start()
            elif fields[0] == ETHERNET and fields[1] not in listening:
                server = socket.socket()
                server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
                server.bind((fields[1], 10000))
                server.listen()
                listening.add(fields[1])
                threading.Thread(target=serve_tcp, args=(server, fields[3]), daemon=True).start()
        print("ready", flush=True)
        signal.pause()
    finally:
        for link in links:
            os.remove(link)


if __name__ == "__main__":
    main()
