#!/usr/bin/env python3
"""Stand-in for a device on the far end of a port: a HID device for the HidLibrary stand-in, or an
instrument on a serial port. It opens a pseudo-terminal, prints the path of its port, and answers
what the program writes there from the rules of one device in the device file (format:
devfile.h beside this file). What it receives is appended to "<device file>.written".

    python3 devpeer.py <device file> <serial> [<file to write the port path to>]
"""
import os
import sys
import tty


def parse_hex(text):
    out, prefix = bytearray(), False
    for tok in text.split():
        if tok == "*":
            prefix = True
        elif "*" in tok:
            value, count = tok.split("*")
            out += bytes([int(value, 16)]) * int(count)
        else:
            out.append(int(tok, 16))
    return bytes(out), prefix


def load_rules(path, serial):
    rules, mine = [], False
    for line in open(path):
        line = line.split("#")[0]
        if "->" in line:
            if mine:
                req, rep = line.split("->", 1)
                request, prefix = parse_hex(req)
                rules.append([request, prefix, parse_hex(rep)[0]])
        elif line.strip().startswith("+"):
            if mine and rules:
                rules[-1][2] += parse_hex(line.strip()[1:])[0]
        elif len(line.split()) >= 2:
            mine = line.split()[1] == serial
    return rules


def main():
    device_file, serial = sys.argv[1], sys.argv[2]
    master, slave = os.openpty()
    tty.setraw(slave)
    port = os.ttyname(slave)
    if len(sys.argv) > 3:
        with open(sys.argv[3], "w") as f:
            f.write(port + "\n")
    print(port, flush=True)
    while True:
        data = os.read(master, 4096)
        with open(device_file + ".written", "a") as f:
            f.write(serial + " " + " ".join("%02X" % b for b in data) + "\n")
        for request, prefix, reply in load_rules(device_file, serial):
            if data == request or (prefix and data.startswith(request)):
                if reply:
                    os.write(master, reply)
                break


if __name__ == "__main__":
    main()
