#!/usr/bin/python3
"""Stand-in for SQL Server, for MiServicio on machines that have no SQL Server.

It listens on 127.0.0.1 (port from the command line: the one in Web.config's connection string),
speaks SQL Server's protocol (TDS 7.4, without encryption) to System.Data.SqlClient and hands every
statement to PostgreSQL (database DBPridera, schema dbo), one PostgreSQL connection per client
connection. Every row and every count it answers comes from PostgreSQL.

    usage: servidor.py PORT [POSTGRESQL-DSN]        (DSN by default: dbname=DBPridera)

It takes PRELOGIN and LOGIN7 (any user and password), SQL batches, RPC sp_executesql, RPC of a
procedure by name, and Transaction Manager requests (begin, commit, rollback), and logs each statement
it receives, with what it ran, on standard error.

T-SQL rewritten for PostgreSQL (outside string literals):
  [name]                                   -> "name"
  @name (a parameter)                      -> its value, sent by psycopg2
  SELECT TOP (n) ...                       -> SELECT ... LIMIT n
  CONVERT(Int,SCOPE_IDENTITY())            -> lastval()::int (the key the INSERT before it made)
  a + b                                    -> a || b (this program's T-SQL only adds strings)
  bit compared with an int ([Estado] = 1)  -> operator boolean = integer, made in dbo at start
  EXEC @RETURN_VALUE = [dbo].[sp_X] @a = @p0, ...
                                           -> SELECT * FROM "dbo"."sp_X"(a => value, ...); its rows
                                              are the result set, @RETURN_VALUE is 0 (void function)
  RPC sp_X by name                         -> the same call with its input parameters; the output
                                              parameters take the columns of the same name
A batch holding several statements (INSERT, then SELECT CONVERT(Int,SCOPE_IDENTITY())) runs them one by one.
"""
import datetime
import decimal
import re
import socketserver
import struct
import sys

import psycopg2

COLACION = b'\x09\x04\xd0\x00\x34'
PREPARAR = """
DO $$ BEGIN
  CREATE FUNCTION dbo.bit_igual_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
  CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.bit_igual_int);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL;
END $$;
"""


def log(*partes):
    print(*partes, file=sys.stderr, flush=True)


def b_varchar(texto):
    return bytes([len(texto)]) + texto.encode('utf-16le')


def b_varbyte(datos):
    return bytes([len(datos)]) + datos


def envchange(tipo, nuevo, viejo):
    cuerpo = bytes([tipo]) + nuevo + viejo
    return b'\xe3' + struct.pack('<H', len(cuerpo)) + cuerpo


ORDENES = {'INSERT': 0xc3, 'DELETE': 0xc4, 'UPDATE': 0xc5}


def done(token=0xfd, estado=0, filas=None, orden='SELECT'):
    """DONE token; SqlClient counts the rows of a statement only when its command is not SELECT."""
    if filas is not None:
        estado |= 0x10
    return struct.pack('<BHHQ', token, estado, ORDENES.get(orden, 0xc1), filas or 0)


def error(mensaje):
    mensaje = mensaje[:2000]
    cuerpo = (struct.pack('<iBB', 50000, 1, 16) + struct.pack('<H', len(mensaje)) + mensaje.encode('utf-16le')
              + b_varchar('DBPridera') + b_varchar('') + struct.pack('<i', 1))
    return b'\xaa' + struct.pack('<H', len(cuerpo)) + cuerpo


# ---- values sent to the client: type of a column by its PostgreSQL type, and its value ----

def tipo_columna(oid):
    if oid in (21, 23, 20):
        return b'\x26' + bytes([{21: 2, 23: 4, 20: 8}[oid]])
    if oid == 16:
        return b'\x68\x01'
    if oid in (700, 701):
        return b'\x6d\x08'
    if oid == 1082:
        return b'\x28'
    if oid in (1114, 1184):
        return b'\x2a\x07'
    if oid == 17:
        return b'\xa5\xff\xff'
    return b'\xe7\x40\x1f' + COLACION


def valor(tipo, v):
    t = tipo[0]
    if t == 0xe7:
        if v is None:
            return b'\xff\xff'
        datos = str(v).encode('utf-16le')[:8000]
        return struct.pack('<H', len(datos)) + datos
    if v is None:
        return b'\xff' * 8 if t == 0xa5 else b'\x00'
    if t == 0x26:
        return bytes([tipo[1]]) + int(v).to_bytes(tipo[1], 'little', signed=True)
    if t == 0x68:
        return b'\x01' + bytes([1 if v else 0])
    if t == 0x6d:
        return b'\x08' + struct.pack('<d', v)
    if t == 0x28:
        return b'\x03' + (v.toordinal() - 1).to_bytes(3, 'little')
    if t == 0x2a:
        hora = ((v.hour * 60 + v.minute) * 60 + v.second) * 10000000 + v.microsecond * 10
        return b'\x08' + hora.to_bytes(5, 'little') + (v.toordinal() - 1).to_bytes(3, 'little')
    datos = bytes(v)
    return struct.pack('<QI', len(datos), len(datos)) + datos + b'\x00\x00\x00\x00' if datos else struct.pack('<QI', 0, 0)


def tipo_de_python(v):
    if isinstance(v, bool):
        return b'\x68\x01'
    if isinstance(v, int):
        return b'\x26\x04'
    return b'\xe7\x40\x1f' + COLACION


def resultado(descripcion, filas):
    tipos = [tipo_columna(c.type_code) for c in descripcion]
    salida = b'\x81' + struct.pack('<H', len(descripcion))
    for c, t in zip(descripcion, tipos):
        salida += struct.pack('<IH', 0, 0x0001) + t + b_varchar(c.name)
    for fila in filas:
        salida += b'\xd1' + b''.join(valor(t, v) for t, v in zip(tipos, fila))
    return salida


# ---- values sent by the client: parameters of an RPC ----

class Lector:
    def __init__(self, datos, i=0):
        self.datos, self.i = datos, i

    def tomar(self, n):
        self.i += n
        return self.datos[self.i - n:self.i]

    def num(self, formato):
        return struct.unpack(formato, self.tomar(struct.calcsize(formato)))[0]

    def plp(self):
        total = self.num('<Q')
        if total == 0xffffffffffffffff:
            return None
        partes = []
        while True:
            n = self.num('<I')
            if n == 0:
                return b''.join(partes)
            partes.append(self.tomar(n))

    def parametro(self):
        nombre = self.tomar(self.num('<B') * 2).decode('utf-16le').lstrip('@')
        estado = self.num('<B')
        t = self.num('<B')
        if t in (0xa7, 0xaf, 0xe7, 0xef, 0xa5, 0xad):
            largo = self.num('<H')
            if t not in (0xa5, 0xad):
                self.tomar(5)
            if largo == 0xffff:
                datos = self.plp()
            else:
                n = self.num('<H')
                datos = None if n == 0xffff else self.tomar(n)
        elif t in (0x22, 0x23, 0x63):
            self.num('<I')
            if t != 0x22:
                self.tomar(5)
            n = self.num('<I')
            datos = None if n == 0xffffffff else self.tomar(n)
        elif t == 0xf1:
            if self.num('<B'):
                self.tomar(self.num('<B') * 2)
                self.tomar(self.num('<B') * 2)
                self.tomar(self.num('<H') * 2)
            datos = self.plp()
        elif t in (0x30, 0x32, 0x34, 0x38, 0x7f, 0x3e, 0x3d):
            datos = self.tomar({0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7f: 8, 0x3e: 8, 0x3d: 8}[t])
            t = {0x32: 0x68, 0x3e: 0x6d, 0x3d: 0x6f}.get(t, 0x26)
        else:
            extra = {0x28: 0, 0x29: 1, 0x2a: 1, 0x2b: 1, 0x6a: 3, 0x6c: 3}.get(t, 1)
            info = self.tomar(extra)
            n = self.num('<B')
            datos = self.tomar(n) if n else None
            if t in (0x6a, 0x6c):
                t = (t, info[2])
            elif t in (0x29, 0x2a, 0x2b):
                t = (t, info[0])
        return nombre, bool(estado & 1), convertir(t, datos)


def convertir(t, d):
    if d is None:
        return None
    escala = None
    if isinstance(t, tuple):
        t, escala = t
    if t == 0x26:
        return int.from_bytes(d, 'little', signed=True)
    if t == 0x68:
        return d[0] != 0
    if t == 0x6d:
        return struct.unpack('<f' if len(d) == 4 else '<d', d)[0]
    if t in (0x6a, 0x6c):
        return decimal.Decimal(int.from_bytes(d[1:], 'little') * (1 if d[0] else -1)).scaleb(-escala)
    if t == 0x6f:
        if len(d) == 4:
            dias, minutos = struct.unpack('<HH', d)
            return datetime.datetime(1900, 1, 1) + datetime.timedelta(days=dias, minutes=minutos)
        dias, tics = struct.unpack('<iI', d)
        return datetime.datetime(1900, 1, 1) + datetime.timedelta(days=dias, microseconds=round(tics * 10000 / 3))
    if t in (0x28, 0x2a):
        fecha = datetime.date.fromordinal(int.from_bytes(d[-3:], 'little') + 1)
        if t == 0x28:
            return fecha
        hora = int.from_bytes(d[:-3], 'little') * 10 ** (7 - escala) // 10
        return datetime.datetime.combine(fecha, datetime.time()) + datetime.timedelta(microseconds=hora)
    if t in (0xe7, 0xef, 0x63, 0xf1):
        return d.decode('utf-16le').lstrip('\ufeff')
    if t in (0xa7, 0xaf, 0x23):
        return d.decode('cp1252')
    return bytes(d)


# ---- T-SQL to PostgreSQL ----

def traducir_fuera(texto):
    texto = texto.replace('%', '%%')
    texto = re.sub(r'\[([^\]]*)\]', r'"\1"', texto)
    texto = re.sub(r'CONVERT\s*\(\s*Int\s*,\s*SCOPE_IDENTITY\(\)\s*\)', 'lastval()::int', texto, flags=re.I)
    texto = re.sub(r'@(\w+)', r'%(\1)s', texto)
    return texto.replace('+', '||')


def traducir(sentencia):
    """One T-SQL statement -> (PostgreSQL text, name of the return value or None)."""
    llamada = re.match(r'\s*EXEC(?:UTE)?\s+(?:@(\w+)\s*=\s*)?([\[\]\w.]+)\s*(.*)$', sentencia, re.S | re.I)
    if llamada:
        retorno, proc, args = llamada.groups()
        argumentos = ', '.join('%s => %s' % (n.lower(), v) for n, v in re.findall(r'@(\w+)\s*=\s*(@\w+|[^,\s]+)', args))
        sentencia = 'SELECT * FROM %s(%s)' % (nombre_funcion(proc), argumentos)
        return re.sub(r'@(\w+)', r'%(\1)s', sentencia.replace('%', '%%')), retorno
    top = re.match(r'(\s*SELECT\s+)TOP\s*\((\d+)\)(.*)$', sentencia, re.S | re.I)
    if top:
        sentencia = top.group(1) + top.group(3) + '\nLIMIT ' + top.group(2)
    partes = re.split(r"((?:N)?'(?:[^']|'')*')", sentencia)
    return ''.join(p.lstrip('N') if i % 2 else traducir_fuera(p) for i, p in enumerate(partes)), None


def nombre_funcion(proc):
    partes = [p.strip('[]') for p in proc.split('.')]
    return '"dbo"."%s"' % partes[-1]


def sentencias(lote):
    return [s for s in re.split(r'\r?\n(?=(?:SELECT|INSERT|UPDATE|DELETE|EXEC)\b)', lote) if s.strip()]


# ---- one client connection ----

class Conexion(socketserver.BaseRequestHandler):
    def setup(self):
        self.tamano = 4096
        self.transaccion = 0
        self.pg = psycopg2.connect(DSN, options='-c search_path=dbo,public')
        self.pg.autocommit = True

    def finish(self):
        self.pg.close()

    def recibir(self, n):
        datos = b''
        while len(datos) < n:
            parte = self.request.recv(n - len(datos))
            if not parte:
                raise EOFError
            datos += parte
        return datos

    def leer_mensaje(self):
        datos, estado_primero = b'', None
        while True:
            cabecera = self.recibir(8)
            tipo, estado, largo = struct.unpack('>BBH', cabecera[:4])
            if estado_primero is None:
                estado_primero = estado
            datos += self.recibir(largo - 8)
            if estado & 1:
                return tipo, estado_primero, datos

    def enviar(self, datos, tipo=4):
        trozo = self.tamano - 8
        partes = [datos[i:i + trozo] for i in range(0, len(datos), trozo)] or [b'']
        for n, parte in enumerate(partes):
            fin = 1 if n == len(partes) - 1 else 0
            self.request.sendall(struct.pack('>BBHHBB', tipo, fin, len(parte) + 8, 0, (n + 1) % 256, 0) + parte)

    def handle(self):
        try:
            while True:
                tipo, estado, datos = self.leer_mensaje()
                if estado & 0x08 and self.transaccion:
                    self.ejecutar('ROLLBACK')
                    self.transaccion = 0
                if tipo == 0x12:
                    self.prelogin()
                elif tipo == 0x10:
                    self.login(datos)
                elif tipo == 0x06:
                    self.enviar(done(estado=0x20))
                else:
                    datos = datos[struct.unpack('<I', datos[:4])[0]:]
                    if tipo == 0x01:
                        self.enviar(self.lote(datos.decode('utf-16le')))
                    elif tipo == 0x03:
                        self.enviar(self.rpc(datos))
                    elif tipo == 0x0e:
                        self.enviar(self.transaccion_pedida(struct.unpack('<H', datos[:2])[0]))
                    else:
                        self.enviar(error('TDS packet type %d not supported' % tipo) + done(estado=2))
        except (EOFError, ConnectionError):
            pass

    def prelogin(self):
        opciones = [(0, bytes([11, 0, 0, 0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b'\x00' * 4), (4, b'\x00')]
        cabecera, cuerpo = b'', b''
        for clave, v in opciones:
            cabecera += struct.pack('>BHH', clave, len(opciones) * 5 + 1 + len(cuerpo), len(v))
            cuerpo += v
        self.enviar(cabecera + b'\xff' + cuerpo)

    def login(self, datos):
        pedido = struct.unpack('<I', datos[8:12])[0]
        tamano = str(pedido if 512 <= pedido <= 32767 else 4096)
        ack = b'\x01\x74\x00\x00\x04' + b_varchar('Microsoft SQL Server') + bytes([11, 0, 0, 0])
        self.enviar(envchange(1, b_varchar('DBPridera'), b_varchar('master'))
                    + envchange(7, b_varbyte(COLACION), b'\x00')
                    + envchange(4, b_varchar(tamano), b_varchar('4096'))
                    + b'\xad' + struct.pack('<H', len(ack)) + ack + done())
        self.tamano = int(tamano)

    def transaccion_pedida(self, pedido):
        if pedido == 5:
            self.ejecutar('BEGIN')
            self.transaccion = (self.transaccion % 1000000) + 1
            return envchange(8, b_varbyte(struct.pack('<Q', self.transaccion)), b'\x00') + done()
        if pedido in (7, 8):
            self.ejecutar('COMMIT' if pedido == 7 else 'ROLLBACK')
            anterior = struct.pack('<Q', self.transaccion)
            self.transaccion = 0
            return envchange(9 if pedido == 7 else 10, b'\x00', b_varbyte(anterior)) + done()
        return error('transaction request %d not supported' % pedido) + done(estado=2)

    def ejecutar(self, sql, parametros=None):
        cursor = self.pg.cursor()
        cursor.execute(sql, parametros or None)
        return cursor

    def correr(self, texto, parametros, fin_parcial):
        """Runs every statement of a batch; returns (tokens, return value names and values)."""
        salida, salidas = b'', {}
        for sentencia in sentencias(texto):
            sql, retorno = traducir(sentencia)
            if not parametros:
                sql = sql.replace('%%', '%')
            log('T-SQL:', sentencia.strip(), '\n   pg:', sql.strip(), parametros or '')
            cursor = self.ejecutar(sql, parametros)
            descripcion = cursor.description
            if descripcion and descripcion[0].type_code == 2278:
                descripcion = None
            if retorno:
                salidas[retorno] = 0
            if descripcion:
                salida += resultado(descripcion, cursor.fetchall()) + done(fin_parcial, 0x01, cursor.rowcount)
            else:
                salida += done(fin_parcial, 0x01, max(cursor.rowcount, 0), sentencia.split()[0].upper())
        return salida, salidas

    def lote(self, texto):
        try:
            salida, _ = self.correr(texto, {}, 0xfd)
            # the batch's last DONE (13 bytes) ends it: its status keeps the count bit and drops MORE
            return salida[:-12] + b'\x10' + salida[-11:] if salida else done()
        except psycopg2.Error as e:
            log('   error:', e)
            return error(str(e).strip()) + done(estado=2)

    def rpc(self, datos):
        lector = Lector(datos)
        largo = lector.num('<H')
        proc = lector.num('<H') if largo == 0xffff else lector.tomar(largo * 2).decode('utf-16le')
        lector.num('<H')
        parametros = []
        while lector.i < len(datos) and datos[lector.i] not in (0x80, 0xff):
            parametros.append(lector.parametro())
        try:
            if proc == 10:
                texto = parametros[0][2]
                valores = {n: v for n, _, v in parametros[2:]}
                salida, salidas = self.correr(texto, valores, 0xff)
                salidas = {n: salidas.get(n) for n, es_salida, _ in parametros[2:] if es_salida}
            else:
                entrada = {n: v for n, es_salida, v in parametros if not es_salida}
                sql = 'SELECT * FROM %s(%s)' % (nombre_funcion(proc), ', '.join('%s => %%(%s)s' % (n.lower(), n) for n in entrada))
                log('RPC:', proc, '\n   pg:', sql, entrada)
                cursor = self.ejecutar(sql, entrada)
                fila = dict(zip([c.name.lower() for c in cursor.description], cursor.fetchone() or ()))
                salida, salidas = b'', {n: fila.get(n.lower()) for n, es_salida, _ in parametros if es_salida}
            salida += b'\x79' + struct.pack('<i', 0)
            for orden, (nombre, v) in enumerate(salidas.items()):
                tipo = tipo_de_python(v)
                salida += b'\xac' + struct.pack('<H', orden) + b_varchar('@' + nombre) + b'\x01' + struct.pack('<IH', 0, 1) + tipo + valor(tipo, v)
            return salida + done(0xfe)
        except psycopg2.Error as e:
            log('   error:', e)
            return error(str(e).strip()) + done(0xfe, 2)


class Servidor(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == '__main__':
    DSN = sys.argv[2] if len(sys.argv) > 2 else 'dbname=DBPridera'
    with psycopg2.connect(DSN) as preparar:
        preparar.cursor().execute(PREPARAR)
    Servidor(('127.0.0.1', int(sys.argv[1])), Conexion).serve_forever()
