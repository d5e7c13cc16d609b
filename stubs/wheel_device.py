#!/usr/bin/env python3
"""Stand-in for the wheel on its USB serial line (not the real device).

Opens a pseudo-terminal, links its slave as the port named by the first argument
(default /dev/ttyACM90), prints that path once it answers, and answers the frames
that braroRia's ezRequestBuilder sends until it is ended. It keeps the wheel's memory,
one value per (periph, index, sub-index), starting from wheel_device.mem beside it, and
a user and a default flash per periph.

  --session-only   plain frames get no answer: a wheel that only speaks sessions.
"""
import os, pty, select, signal, sys, tty

# Byte values fixed by the C# enums (ezDicoRxH, ezDicoTxH, ezDicoRxC, requestType,
# ezDicoTxErr, ezFlashCmd, ezDicoCmdMSP, ezDicoPeriph).
RXH, TXH, SESSION = 0xA5, 0x5A, 0x10
GET, SET, LOST = 0x01, 0x02, 0x03
GET_RESP, SET_RESP = 0x41, 0x42
ERR_OK, ERR_UNKNOWN = 0x00, 0x01
FLASH_IDX, FLASH_SSIDX = 0xFF, 0x01
SAVE_USER, SAVE_DEFAULT, RESTORE_USER, RESTORE_DEFAULT, ERASE_USER, ERASE_DEFAULT, REBOOT = range(1, 8)
PERIPHS = ['e_RoueSTM', 'e_RoueMSP', 'e_CmdSTM', 'e_CmdMSP', 'e_CmdCAN', 'e_DevTest'] + \
    [f'e_{k}_{n}' for n in range(1, 8) for k in ('RoueSTM', 'RoueMSP')] + ['e_Box']


def load_memory(path):
    mem = {}
    with open(path) as f:
        for line in f:
            parts = line.split('#')[0].split()
            if parts:
                mem[(PERIPHS.index(parts[0]), int(parts[1], 0), int(parts[2], 0))] = bytes.fromhex(parts[3])
    return mem


class Wheel:
    def __init__(self, memory, session_only):
        self.mem = dict(memory)
        self.user = dict(memory)
        self.default = dict(memory)
        self.session_only = session_only

    def of(self, store, periph):
        return {k: v for k, v in store.items() if k[0] == periph}

    def flash(self, periph, cmd):
        def replace(store, source):
            for k in [k for k in store if k[0] == periph]:
                del store[k]
            store.update(source)
        if cmd == SAVE_USER:
            replace(self.user, self.of(self.mem, periph))
        elif cmd == SAVE_DEFAULT:
            replace(self.default, self.of(self.mem, periph))
        elif cmd == RESTORE_USER:
            replace(self.mem, self.of(self.user, periph))
        elif cmd == RESTORE_DEFAULT:
            replace(self.mem, self.of(self.default, periph))
        elif cmd == ERASE_USER:
            replace(self.user, {})
        elif cmd == ERASE_DEFAULT:
            replace(self.default, {})
        elif cmd == REBOOT:
            # The whole wheel restarts: every periph comes back as its user flash holds it.
            self.mem = dict(self.user)

    def handle(self, code, body):
        """body: periph, idx MSB, idx LSB, sub-index, n, data. Returns the answer payload or None."""
        periph, idx, ssidx, n = body[0], (body[1] << 8) | body[2], body[3], body[4]
        key = (periph, idx, ssidx)
        if code == GET:
            if key not in self.mem:
                return bytes([SET_RESP, ERR_UNKNOWN])
            value = self.mem[key][:n].ljust(n, b'\0')
            return bytes([GET_RESP, n]) + value
        data = bytes(body[5:5 + n])
        if idx == FLASH_IDX and ssidx == FLASH_SSIDX and n == 1:
            self.flash(periph, data[0])
        else:
            self.mem[key] = data
        return bytes([SET_RESP, ERR_OK]) if code == SET else None

    def answer(self, frame):
        if frame[2] == SESSION:
            if sum(frame[2:-1]) & 0xFF != frame[-1]:
                return None
            payload = self.handle(frame[9], frame[11:-1])
            if payload is None:
                return None
            out = bytes([0x01, frame[3], 0, len(payload)]) + payload
            out = bytes([TXH, len(out) + 1]) + out
            return out + bytes([sum(out[2:]) & 0xFF])
        if self.session_only or frame[2] not in (GET, SET, LOST):
            return None
        payload = self.handle(frame[2], frame[4:])
        return None if payload is None else bytes([TXH, len(payload)]) + payload


def main():
    args = [a for a in sys.argv[1:] if not a.startswith('--')]
    link = args[0] if args else '/dev/ttyACM90'
    here = os.path.dirname(os.path.abspath(__file__))
    wheel = Wheel(load_memory(os.path.join(here, 'wheel_device.mem')), '--session-only' in sys.argv)

    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print(link, flush=True)
    buf = b''
    try:
        while True:
            select.select([master], [], [])
            buf += os.read(master, 1024)
            while buf:
                if buf[0] != RXH:
                    buf = buf[1:]
                    continue
                if len(buf) < 2 or len(buf) < buf[1] + 2:
                    break
                frame, buf = buf[:buf[1] + 2], buf[buf[1] + 2:]
                out = wheel.answer(frame)
                if out:
                    os.write(master, out)
    finally:
        os.remove(link)


if __name__ == '__main__':
    main()
