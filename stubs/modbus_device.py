#!/usr/bin/env python3
"""Stand-in for the Modbus slave input module, for trying and testing the programmer without one.

It opens a raw pseudo-terminal, links its device file at the port name it is given (for example
/dev/ttyUSB0, so that the programmer lists it), and answers the programmer's frames as the module
would: 0xFF, type, length n, n bytes, then the sum of all bytes before it modulo 256. It prints
each frame it gets and sends, in hex. Stop it with Ctrl+C; the link is removed on the way out.

    python3 modbus_device.py /dev/ttyUSB0 [--type 5] [--uid 0x0102030405060708] [--firmware 1.2.0]

With --corrupt each reply goes out with its checksum off by one, as over a noisy line.
"""
import argparse
import os
import pty
import signal
import sys
import tty

MSG_ID = 0x02
MSG_CONFIG = 0x03
MSG_CNF = 0x04
MSG_CNF_NEG = 0x05
MSG_QUERY_NODE_INFO = 0x06
MSG_READ_CONFIG = 0x0E
MSG_QUERY_LAST_ERROR = 0x10
MSG_QUERY_LAST_ERROR_RESULT = 0x11
MSG_ANALOG_CONFIG = 0x12
MSG_READ_ANALOG_CONFIG = 0x13

# Payload lengths of the programmer's configuration frame (with its 78-byte option block) and of
# its analog settings frame. A new device keeps zeros there.
CONFIG_LENGTH = 44 + 78
ANALOG_LENGTH = 12

# The last error: a code (0 none, 1 checksum), then the type, received and computed checksum of
# the frame that caused it.
ERROR_NONE = 0x00
ERROR_CHECKSUM = 0x01


def checksum(data):
    return sum(data) & 0xFF


def frame(msg_type, payload):
    data = bytes([0xFF, msg_type, len(payload)]) + bytes(payload)
    return data + bytes([checksum(data)])


class Device:
    def __init__(self, device_type, uid, firmware, component):
        self.device_type = device_type
        self.uid = uid
        self.firmware = firmware
        self.component = component
        self.config = bytes(CONFIG_LENGTH)
        self.analog = bytes(ANALOG_LENGTH)
        self.last_error = bytes([ERROR_NONE])

    def uid_bytes(self):
        return self.uid.to_bytes(8, "big")

    def answer(self, received):
        """Returns the reply frame to one whole received frame, or None."""
        msg_type, payload = received[1], received[3:-1]
        if checksum(received[:-1]) != received[-1]:
            self.last_error = bytes([ERROR_CHECKSUM, msg_type, received[-1], checksum(received[:-1])])
            return frame(MSG_CNF_NEG, b"")
        if msg_type == MSG_QUERY_NODE_INFO:
            return frame(MSG_ID, bytes([self.device_type]) + self.uid_bytes()
                         + bytes(self.firmware) + bytes(self.component))
        if msg_type == MSG_CONFIG:
            self.config = payload
            return frame(MSG_CNF, self.uid_bytes())
        if msg_type == MSG_ANALOG_CONFIG:
            self.analog = payload
            return frame(MSG_CNF, self.uid_bytes())
        if msg_type == MSG_READ_CONFIG:
            return frame(MSG_CONFIG, self.config)
        if msg_type == MSG_READ_ANALOG_CONFIG:
            return frame(MSG_ANALOG_CONFIG, self.analog)
        if msg_type == MSG_QUERY_LAST_ERROR:
            return frame(MSG_QUERY_LAST_ERROR_RESULT, self.last_error)
        return None


def split_frames(buffer):
    """Takes the whole frames from the start of buffer; returns them and what is left."""
    frames = []
    while True:
        start = buffer.find(b"\xff")
        if start < 0:
            return frames, b""
        buffer = buffer[start:]
        if len(buffer) < 4 or len(buffer) < buffer[2] + 4:
            return frames, buffer
        frames.append(buffer[:buffer[2] + 4])
        buffer = buffer[buffer[2] + 4:]


def version(text):
    parts = [int(p) for p in text.split(".")]
    if len(parts) != 3:
        raise argparse.ArgumentTypeError("give major.minor.patch")
    return parts


def main():
    parser = argparse.ArgumentParser(description="Modbus slave input module stand-in")
    parser.add_argument("port", help="where to link the device, for example /dev/ttyUSB0")
    parser.add_argument("--type", type=int, default=5, help="device type (default 5)")
    parser.add_argument("--uid", type=lambda s: int(s, 0), default=0x0102030405060708,
                        help="8-byte unique id")
    parser.add_argument("--firmware", type=version, default=[1, 2, 0], help="major.minor.patch")
    parser.add_argument("--component", type=version, default=[1, 0, 3],
                        help="component version, major.minor.patch")
    parser.add_argument("--corrupt", action="store_true", help="send each reply with a wrong checksum")
    args = parser.parse_args()

    device = Device(args.type, args.uid, args.firmware, args.component)
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("device type %d on %s" % (args.type, args.port), flush=True)

    buffer = b""
    try:
        while True:
            frames, buffer = split_frames(buffer + os.read(master, 1024))
            for received in frames:
                print("<- " + received.hex(" "), flush=True)
                reply = device.answer(received)
                if reply is not None:
                    if args.corrupt:
                        reply = reply[:-1] + bytes([(reply[-1] + 1) & 0xFF])
                    print("-> " + reply.hex(" "), flush=True)
                    os.write(master, reply)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
