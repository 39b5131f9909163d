#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server with the Account and World databases.

A plain TDS 7.4 server on 127.0.0.1:1433 that the login server's SqlClient can open and call.
It answers PRELOGIN without encryption, takes the Windows sign-in (SPNEGO with NTLM) without
checking it, and runs two stored procedures on data it holds in SQLite:
  usp_User_loginGame_US(@userID, @userPW, out @userNo, @authID, @block, @isLoginable)
  p_Char_Create(@nUserNo, ..., @sID, ..., out @nCharNo)
Accounts come from accounts.json beside this file. No other procedure, no T-SQL.
Usage: python3 sqlserver.py [port]
"""
import json
import os
import socketserver
import sqlite3
import struct
import sys
import threading
import time

HERE = os.path.dirname(os.path.abspath(__file__))
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
TOKEN_NTLM_OID = bytes([0x06, 0x0A, 0x2B, 0x06, 0x01, 0x04, 0x01, 0x82, 0x37, 0x02, 0x02, 0x0A])

db = sqlite3.connect(':memory:', check_same_thread=False)
db_lock = threading.Lock()
db.execute('CREATE TABLE accounts (userNo INTEGER PRIMARY KEY, userID TEXT UNIQUE, userPW TEXT,'
           ' authID INTEGER, block INTEGER, isLoginable INTEGER)')
db.execute('CREATE TABLE characters (charNo INTEGER PRIMARY KEY AUTOINCREMENT, userNo INTEGER,'
           ' world INTEGER, adminLevel INTEGER, slot INTEGER, name TEXT, race INTEGER,'
           ' class INTEGER, gender INTEGER, hairType INTEGER, hairColor INTEGER, faceShape INTEGER)')
with open(os.path.join(HERE, 'accounts.json')) as f:
    for a in json.load(f):
        db.execute('INSERT INTO accounts VALUES (?, ?, ?, ?, ?, ?)',
                   (a['userNo'], a['userID'], a['userPW'], a['authID'], a['block'], a['isLoginable']))


def usp_User_loginGame_US(p):
    row = db.execute('SELECT userNo, authID, block, isLoginable FROM accounts WHERE userID = ? AND userPW = ?',
                     (p['@userID'], p['@userPW'])).fetchone() or (0, 0, 0, 0)
    return dict(zip(('@userNo', '@authID', '@block', '@isLoginable'), row))


def p_Char_Create(p):
    cur = db.execute('INSERT INTO characters (userNo, world, adminLevel, slot, name, race, class, gender,'
                     ' hairType, hairColor, faceShape) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)',
                     tuple(p[k] for k in ('@nUserNo', '@nCreateWorld', '@nAdminLevel', '@nSlotNo', '@sID', '@nRace',
                                          '@nClass', '@nGender', '@nHairType', '@nHairColor', '@nFaceShape')))
    return {'@nCharNo': cur.lastrowid}


PROCEDURES = {'usp_User_loginGame_US': usp_User_loginGame_US, 'p_Char_Create': p_Char_Create}


def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def der(tag, body):
    n = len(body)
    if n < 0x80:
        return bytes([tag, n]) + body
    size = n.to_bytes((n.bit_length() + 7) // 8, 'big')
    return bytes([tag, 0x80 | len(size)]) + size + body


def ntlm_challenge(negotiate):
    client_flags = struct.unpack_from('<I', negotiate, 12)[0]
    # UNICODE, REQUEST_TARGET, SIGN, SEAL, NTLM, ALWAYS_SIGN, EXTENDED_SESSIONSECURITY, VERSION, 128,
    # KEY_EXCH, 56 as the client asks; TARGET_TYPE_DOMAIN and TARGET_INFO always.
    flags = (client_flags & 0xE2088235) | 0x00810000
    target = 'STANDIN'.encode('utf-16-le')
    info = b''
    for av_id, value in ((2, target), (1, target), (4, 'standin'.encode('utf-16-le')),
                         (3, 'standin'.encode('utf-16-le')),
                         (7, struct.pack('<Q', int((time.time() + 11644473600) * 10000000)))):
        info += struct.pack('<HH', av_id, len(value)) + value
    info += struct.pack('<HH', 0, 0)
    offset = 56
    return (b'NTLMSSP\0' + struct.pack('<I', 2) + struct.pack('<HHI', len(target), len(target), offset)
            + struct.pack('<I', flags) + os.urandom(8) + bytes(8)
            + struct.pack('<HHI', len(info), len(info), offset + len(target))
            + bytes([6, 1, 0x23, 0x1D, 0, 0, 0, 15]) + target + info)


def spnego_response(ntlm_token):
    body = (der(0xA0, bytes([0x0A, 0x01, 0x01]))  # negState accept-incomplete
            + der(0xA1, TOKEN_NTLM_OID) + der(0xA2, der(0x04, ntlm_token)))
    return der(0xA1, der(0x30, body))


def env_change(kind, new, old=b'\0'):
    body = bytes([kind]) + new + old
    return b'\xE3' + struct.pack('<H', len(body)) + body


def login_ack(database):
    ack = bytes([1]) + bytes([0x74, 0, 0, 4]) + b_varchar('Microsoft SQL Server') + bytes([16, 0, 0, 0])
    return (env_change(1, b_varchar(database), b_varchar('master'))
            + env_change(7, bytes([len(COLLATION)]) + COLLATION)
            + env_change(4, b_varchar('4096'), b_varchar('4096'))
            + b'\xAD' + struct.pack('<H', len(ack)) + ack
            + b'\xFD' + struct.pack('<HHQ', 0, 0, 0))


def read_params(data, pos):
    """Reads RPC parameters: name, status, TYPE_INFO and value."""
    params, order = {}, []
    while pos < len(data) and data[pos] not in (0x80, 0xFF, 0xFE):
        name_len = data[pos]
        name = data[pos + 1:pos + 1 + 2 * name_len].decode('utf-16-le')
        pos += 1 + 2 * name_len
        status = data[pos]
        kind = data[pos + 1]
        pos += 2
        if kind == 0x26:  # INTN
            size = data[pos + 1]
            value = int.from_bytes(data[pos + 2:pos + 2 + size], 'little', signed=data[pos] > 1) if size else None
            info_size = data[pos]
            pos += 2 + size
        elif kind == 0xE7:  # NVARCHAR
            pos += 2 + 5
            size = struct.unpack_from('<H', data, pos)[0]
            value = None if size == 0xFFFF else data[pos + 2:pos + 2 + size].decode('utf-16-le')
            info_size = None
            pos += 2 + (0 if size == 0xFFFF else size)
        else:
            raise ValueError('unsupported parameter type 0x%02X' % kind)
        params[name] = value
        order.append((name, status, kind, info_size))
    return params, order


def return_values(order, outputs):
    out = b''
    for ordinal, (name, status, kind, info_size) in enumerate(order):
        if status & 1 and name in outputs:
            value = outputs[name]
            size = info_size or 4
            out += (b'\xAC' + struct.pack('<H', ordinal) + b_varchar(name) + bytes([1]) + struct.pack('<IH', 0, 0)
                    + bytes([0x26, size, size]) + int(value).to_bytes(size, 'little', signed=size > 1))
    return out


def rpc(data):
    pos = struct.unpack_from('<I', data, 0)[0]  # ALL_HEADERS
    name_len = struct.unpack_from('<H', data, pos)[0]
    name = data[pos + 2:pos + 2 + 2 * name_len].decode('utf-16-le')
    pos += 2 + 2 * name_len + 2  # option flags
    params, order = read_params(data, pos)
    procedure = PROCEDURES[name.split('.')[-1].strip('[]')]
    with db_lock:
        outputs = procedure(params)
    return (return_values(order, outputs) + b'\x79' + struct.pack('<i', 0)
            + b'\xFE' + struct.pack('<HHQ', 0, 0xE0, 0))


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, data = None, b''
        while True:
            header = self.read_exact(8)
            if header is None:
                return None, None
            kind, status, length = header[0], header[1], struct.unpack('>H', header[2:4])[0]
            data += self.read_exact(length - 8)
            if status & 1:
                return kind, data

    def read_exact(self, n):
        data = b''
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, data):
        self.request.sendall(struct.pack('>BBHHBB', 0x04, 1, len(data) + 8, 0, 1, 0) + data)

    def handle(self):
        database = 'master'
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == 0x12:  # PRELOGIN: version, encryption NOT_SUP, instance, MARS off
                options = [(0, bytes([16, 0, 0, 0, 0, 0])), (1, bytes([2])), (2, bytes([0])), (4, bytes([0]))]
                offset, head, body = 5 * len(options) + 1, b'', b''
                for token, value in options:
                    head += struct.pack('>BHH', token, offset + len(body), len(value))
                    body += value
                self.send(head + b'\xFF' + body)
            elif kind == 0x10:  # LOGIN7
                ib_db, cch_db = struct.unpack_from('<HH', data, 68)
                database = data[ib_db:ib_db + 2 * cch_db].decode('utf-16-le') or database
                ib_sspi, cb_sspi = struct.unpack_from('<HH', data, 78)
                token = data[ib_sspi:ib_sspi + cb_sspi]
                challenge = spnego_response(ntlm_challenge(token[token.find(b'NTLMSSP\0'):]))
                self.send(b'\xED' + struct.pack('<H', len(challenge)) + challenge)
            elif kind == 0x11:  # SSPI: the NTLM AUTHENTICATE, accepted without checking
                self.send(login_ack(database))
            elif kind == 0x03:  # RPC
                self.send(rpc(data))
            else:
                self.send(b'\xFD' + struct.pack('<HHQ', 0, 0, 0))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 1433
    with Server(('127.0.0.1', port), Handler) as server:
        print('SQL Server stand-in on 127.0.0.1:%d' % port, flush=True)
        server.serve_forever()
