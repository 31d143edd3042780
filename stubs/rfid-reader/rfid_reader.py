#!/usr/bin/env python3
"""Stand-in for the serial RFID readers driven by DRADETEC (JALBEVIK100MR, RR3036, SerialRruReader).

A small fake reader on a pseudo-terminal. It answers the frames the three drivers send
(LEN ADR CMD [STATE] [data] CRClo CRChi, CRC-16 reflected poly 0x8408, init 0xFFFF) and keeps
tag memory (4-byte blocks 00-1B) and the EAS bit per UID, so a written number reads back.
It is not the vendor's firmware: it is written from the drivers' frames only.

    python3 stubs/rfid-reader/rfid_reader.py COM7 --tag E004010012345678

makes the symlink COM7 (a path; Mono's SerialPort opens PortName as a path) to the pty, prints
"READY <path>" and serves until killed. Mono's SerialPort.Open also needs the ioctl shim:
run the program with stubs/rfid-reader/with-shim (see README.md).

Commands on stdin (each answered "OK" on stdout):
    field UID ...     ISO 15693 tags in the field (16 hex, MSB first as the drivers print them)
    epc TEXT ...      UHF tags in the field (SerialRruReader; the EPC bytes are the text's chars)
    silent 1|0        stop / resume answering (a reader that does not answer)
    dump UID          print "MEM <hex of blocks 00-1B> EAS <0|1>" for that tag
When stdin is a pipe, end of input ends the stand-in.
"""
import os, sys, tty, select, stat, signal, threading

OK = bytes.fromhex("0400")  # + status 00, CRC added by frame()
BLOCKS = 0x1C


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0x8408 if crc & 1 else crc >> 1
    return crc


def frame(body):
    """body without LEN and CRC: returns LEN body CRClo CRChi."""
    data = bytes([len(body) + 2]) + bytes(body)
    c = crc16(data)
    return data + bytes([c & 0xFF, c >> 8])


class Tag:
    def __init__(self):
        self.mem = bytearray(4 * BLOCKS)
        self.eas = False
        self.afi = 0


class StandIn:
    def __init__(self):
        self.lock = threading.Lock()
        self.tags = {}          # UID text (MSB first) -> Tag, kept when a tag leaves the field
        self.field = []         # UIDs in the field, in order
        self.epcs = []          # UHF EPC texts in the field
        self.silent = False
        self.model = "JALBEVIK"  # set by the info command each driver sends on Connect
        self.mode14443 = False   # RR3036 switches modes; ISO 15693 commands fail in 14443 mode
        self.selected = None

    def set_field(self, uids):
        self.field = [u.upper() for u in uids]
        for u in self.field:
            self.tags.setdefault(u, Tag())
        if self.selected not in self.field:
            self.selected = None

    # ---- replies
    def ok(self):
        return frame([0x00, 0x00])

    def no_tag(self):
        return frame([0x00, 0x0E])  # 04 00 0E 2C B3

    @staticmethod
    def uid_of(wire):  # 8 bytes LSB first -> MSB-first text
        return bytes(reversed(wire)).hex().upper()

    def target(self, uid=None):
        """Tag addressed by UID, or the selected / only tag in the field."""
        if uid is not None:
            return self.tags[uid] if uid in self.field else None
        if self.selected in self.field:
            return self.tags[self.selected]
        if len(self.field) == 1:
            return self.tags[self.field[0]]
        return None

    def handle(self, f):
        n = f[0]
        cmd = f[2]
        if n == 4:  # UHF reader (SerialRruReader): LEN ADR CMD CRC
            self.model = "RRU"
            if cmd == 0x21:
                return frame([0x00, 0x21, 0x00, 0x03, 0x0A, 0x08, 0x03, 0x3E, 0x00, 0x1E, 0x0A])
            if cmd == 0x01:
                if not self.epcs:
                    return frame([0x00, 0x01, 0xFB])  # 05 00 01 FB F2 3D
                body = [0x00, 0x01, 0x01, len(self.epcs)]
                for e in self.epcs:
                    eb = e.encode("latin-1")
                    body += [len(eb)] + list(eb)
                return frame(body)
            return frame([0x00, cmd, 0xFE])
        state = f[3]
        if cmd == 0x00:  # reader control
            if state in (0xF0, 0x00):  # info: JALBEVIK (F0) / RR3036 (00)
                self.model = "JALBEVIK" if state == 0xF0 else "RR3036"
                self.mode14443 = False
                if state == 0xF0:
                    return frame([0x00, 0x00, 0x08, 0x52, 0x03, 0x01, 0x8E, 0x1E, 0x00, 0x00, 0x00])
                return frame([0x00, 0x00, 0x03, 0x24, 0x03, 0x01, 0x5B, 0x1E, 0x00, 0x00, 0x00])
            if state == 0x05:
                self.mode14443 = True
            elif state == 0x06:
                self.mode14443 = False
            return self.ok()  # RF on/off, mode change
        if cmd in (0x41, 0x42):  # ISO 14443A request/anticollision: no card of that kind here
            return self.no_tag()
        if cmd in (0x01, 0x02) and state == 0xF0:  # JALBEVIK RF off / on
            return self.ok()
        if self.mode14443:
            return self.no_tag()
        if cmd == 0x01:  # inventory: 00 single, 06 multi
            uids = self.field if state == 0x06 else self.field[:1]
            if not uids:
                return self.no_tag()
            wire = [list(reversed(bytes.fromhex(u))) for u in uids]
            if self.model == "RR3036":
                body = [0x00, 0x00]
                for w in wire:
                    body += [0x00] + w
                return frame(body)
            return b"".join(frame([0x00, 0x00, 0x00] + w) for w in wire)
        if cmd == 0x02 and f[6] == 0xA5:  # EAS alarm
            if any(self.tags[u].eas for u in self.field):
                return frame([0x00, 0x00, 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07])
            return self.ok()  # bare 5-byte status: no alarm
        if cmd == 0x03 and f[10] in (0xA2, 0xA3):  # set / reset EAS (custom command, maker 04)
            on = f[10] == 0xA2
            if f[9] & 0x20:
                t = self.target(self.uid_of(f[12:20]))
                if t is None:
                    return self.no_tag()
                t.eas = on
            else:
                if not self.field:
                    return self.no_tag()
                for u in self.field:
                    self.tags[u].eas = on
            return self.ok()
        if cmd == 0x25:  # select
            u = self.uid_of(f[4:12])
            if u not in self.field:
                return self.no_tag()
            self.selected = u
            return self.ok()
        if cmd == 0x20:  # read block
            if state & 0x01:
                t, blk = self.target(), f[4]
            else:
                t, blk = self.target(self.uid_of(f[4:12])), f[12]
            if t is None or blk >= BLOCKS:
                return self.no_tag()
            return frame([0x00, 0x00, 0x00] + list(t.mem[blk * 4:blk * 4 + 4]))
        if cmd == 0x21:  # write block
            if state & 0x01:
                t, blk, data = self.target(), f[4], f[5:9]
            else:
                t, blk, data = self.target(self.uid_of(f[4:12])), f[12], f[13:17]
            if t is None or blk >= BLOCKS:
                return self.no_tag()
            t.mem[blk * 4:blk * 4 + 4] = data
            return self.ok()
        if cmd == 0x27:  # write AFI
            t = self.target(self.uid_of(f[4:12]))
            if t is None:
                return self.no_tag()
            t.afi = f[12]
            return self.ok()
        return frame([0x00, 0x0F])  # unknown command


def control(si, out):
    """Reads commands from stdin; ends the process at EOF when stdin is a pipe."""
    piped = stat.S_ISFIFO(os.fstat(0).st_mode)
    for line in sys.stdin:
        parts = line.split()
        if not parts:
            continue
        with si.lock:
            if parts[0] == "field":
                si.set_field(parts[1:])
            elif parts[0] == "epc":
                si.epcs = parts[1:]
            elif parts[0] == "silent":
                si.silent = parts[1:] != ["0"]
            elif parts[0] == "dump" and len(parts) > 1:
                t = si.tags.get(parts[1].upper())
                if t:
                    out("MEM %s EAS %d" % (t.mem.hex().upper(), int(t.eas)))
        out("OK")
    if piped:
        os.kill(os.getpid(), signal.SIGTERM)


def main():
    args = sys.argv[1:]
    if not args or args[0].startswith("-"):
        sys.exit(__doc__)
    link = os.path.abspath(args[0])
    si = StandIn()
    uids, i = [], 1
    while i < len(args):
        a = args[i]
        if a == "--tag":
            uids.append(args[i + 1]); i += 2
        elif a == "--epc":
            si.epcs.append(args[i + 1]); i += 2
        elif a == "--silent":
            si.silent = True; i += 1
        else:
            sys.exit("unknown option " + a)
    si.set_field(uids)

    master, slave = os.openpty()
    tty.setraw(slave)  # the slave stays open here so the pty never hangs up between clients
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)

    def out(msg):
        sys.stdout.write(msg + "\n"); sys.stdout.flush()

    def stop(*_):
        try:
            if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
                os.remove(link)
        finally:
            os._exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    threading.Thread(target=control, args=(si, out), daemon=True).start()
    out("READY " + link)

    buf = b""
    while True:
        select.select([master], [], [])
        buf += os.read(master, 4096)
        while buf and len(buf) >= buf[0] + 1:
            n = buf[0]
            f, buf = buf[:n + 1], buf[n + 1:]
            if n < 4 or crc16(f[:-2]) != (f[-2] | f[-1] << 8):
                buf = b""  # out of step: drop what is left
                break
            with si.lock:
                if si.silent:
                    continue
                try:
                    reply = si.handle(f)
                except IndexError:
                    reply = frame([0x00, 0x0F])
            os.write(master, reply)


if __name__ == "__main__":
    main()
