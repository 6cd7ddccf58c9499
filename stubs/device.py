#!/usr/bin/env python3
"""Stand-in for the instrument: a plain replacement for the real device, which these machines lack.

It opens a pseudo-terminal, links its line as COM<N> in the working directory and as
/dev/ttyS_COM<N> (so the program's COM menu lists it), and answers Modbus RTU requests from its
own registers at its own address and baud rate. One line is printed per frame it answers or
ignores. It ends on SIGTERM/SIGINT, or when its standard input (a pipe) closes.
"""
import argparse, os, select, signal, stat, struct, termios, tty

RATES = [1200, 2400, 4800, 9600, 19200, 28800, 38400, 57600, 115200]
CONF = 0x0050


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(body):
    return body + struct.pack('<H', crc16(body))


class Device:
    def __init__(self, a):
        self.a = a
        self.address = a.address
        multi = (a.model, a.cfg_in) in ((54, 1), (55, 3), (56, 8), (56, 9), (57, 8))
        if a.model in (56, 57) and a.version > 11:
            count = 21
        else:
            count = 20 if multi else 19
        name = ('Прибор E8 v.%02d' % a.version).ljust(16)[:16].encode('koi8-r')
        hold = {CONF + i: 0 for i in range(count)}
        hold.update({CONF: 20, CONF + 1: 2000, CONF + 2: 1, CONF + 9: RATES.index(a.baud),
                     CONF + 10: a.address, CONF + 14: 1, CONF + 15: 2, CONF + 18: 1000})
        if count > 19:
            hold[CONF + 19] = 5 if (a.model, a.cfg_in) == (56, 9) else 1
        if count > 20:
            hold[CONF + 20] = 1
        hold[0x3003], hold[0x3004] = a.serial & 0xFFFF, a.serial >> 16
        for i in range(8):
            hold[0x5000 + i] = (name[2 * i] << 8) | name[2 * i + 1]
        self.hold = hold

    def inputs(self):
        lo, hi = struct.unpack('<HH', struct.pack('<f', self.a.value))
        units = round(self.a.value * 10 ** (3 - self.hold[CONF + 2])) & 0xFFFF
        # status: the form reads its flags from byte 3 of the reply (0x02 = analog output)
        return {0x0000: 0x0200 if self.a.cfg_an else 0x0000, 0x0001: units, 0x0050: lo, 0x0051: hi}

    def answer(self, req):
        """The reply to a request with a good CRC, or None when it is not for this device."""
        addr, func, reg, val = req[0], req[1], (req[2] << 8) | req[3], (req[4] << 8) | req[5]
        if func == 0xA8:
            if addr != 0 or ((val << 16) | reg) != self.a.serial:
                return None, 'find for another serial number'
            return frame(bytes([self.address]) + req[1:6]), 'find: serial number %d is mine' % self.a.serial
        if addr != self.address:
            return None, 'address %d is not mine' % addr
        head = bytes([addr, func])
        if func in (0x03, 0x04):
            regs = self.hold if func == 0x03 else self.inputs()
            if val < 1 or any(r not in regs for r in range(reg, reg + val)):
                return frame(bytes([addr, func | 0x80, 2])), 'read 0x%04X x%d: no such register' % (reg, val)
            data = b''.join(struct.pack('>H', regs[r]) for r in range(reg, reg + val))
            return frame(head + bytes([len(data)]) + data), 'read 0x%04X x%d' % (reg, val)
        if func == 0x06:
            if not (CONF <= reg < CONF + 21 and reg in self.hold):
                return frame(bytes([addr, 0x86, 2])), 'write 0x%04X: no such register' % reg
            self.hold[reg] = val
            return frame(req[:6]), 'write 0x%04X = %d' % (reg, val)
        if func == 0x32:
            conf = bytes([3, self.a.model, 0x11, (self.a.cfg_in << 4) | self.a.cfg_an])
            return frame(head + conf), 'configuration'
        return frame(bytes([addr, func | 0x80, 1])), 'function 0x%02X unknown' % func


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('--port', default='COM5', help='name the program sees, COM<N>')
    p.add_argument('--address', type=int, default=1)
    p.add_argument('--baud', type=int, default=9600, choices=[r for r in RATES if r != 28800])
    p.add_argument('--serial', type=int, default=12345)
    p.add_argument('--model', type=int, default=56, choices=[54, 55, 56, 57])
    p.add_argument('--cfg-in', type=int, help='input nibble; multi-range: 1 (54), 3 (55), 8 or 9 (56), 8 (57), the default')
    p.add_argument('--cfg-an', type=int, default=12, help='analog output nibble: 12 universal, 0..11 fixed')
    p.add_argument('--version', type=int, default=12, help='firmware version in the name text "v.NN"')
    p.add_argument('--value', type=float, default=12.5, help='measured value')
    a = p.parse_args()
    if a.cfg_in is None:
        a.cfg_in = {54: 1, 55: 3, 56: 8, 57: 8}[a.model]
    dev = Device(a)

    master, slave = os.openpty()
    tty.setraw(slave)
    links = [a.port, '/dev/ttyS_' + a.port]
    for link in links:
        if os.path.islink(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)

    def stop(*_):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    watch = [master]
    if stat.S_ISFIFO(os.fstat(0).st_mode):
        watch.append(0)
    speed = getattr(termios, 'B%d' % a.baud)
    print('ready: %s, address %d, %d baud, serial number %d' % (a.port, a.address, a.baud, a.serial), flush=True)
    buf = b''
    try:
        while True:
            ready = select.select(watch, [], [], 0.05)[0]
            if 0 in ready and not os.read(0, 1024):
                break
            if master not in ready:
                if buf:
                    print('ignored: %s (no whole frame)' % buf.hex(' '), flush=True)
                    buf = b''
                continue
            buf += os.read(master, 1024)
            while len(buf) >= 8:
                req, rate = buf[:8], termios.tcgetattr(slave)[5]
                if crc16(req[:6]) != struct.unpack('<H', req[6:])[0]:
                    break
                buf = buf[8:]
                if rate != speed:
                    print('ignored: %s (sent at another rate)' % req.hex(' '), flush=True)
                    continue
                reply, what = dev.answer(req)
                print('%s: %s -> %s' % (what, req.hex(' '), reply.hex(' ') if reply else 'silent'), flush=True)
                if reply:
                    os.write(master, reply)
    finally:
        for link in links:
            if os.path.islink(link):
                os.remove(link)


if __name__ == '__main__':
    main()
