#!/usr/bin/env python3
# Stand-in for the currency quote service that part 008 (CotizacionDivisas) calls; not the real
# service, which is outside and can't be had here. It answers
#   GET http://api.cotizaciones.example/api/divisas?codsim=<currency>[&Fecha=<date>]
# with the service's JSON object (CodigoSIM, NombreSIM, TipoPaseCompra, TipoPaseVenta,
# FechaCotizacion, Venta, Compra), taken from a rates file. The code's requests reach it as an
# HTTP proxy (the program's .config: <system.net><defaultProxy><proxy proxyaddress=
# "http://127.0.0.1:PORT" .../>), so the request line carries the full URL; a plain request to
# /api/divisas?... is answered the same way.
#   python3 stubs/Cotizaciones/server.py --port N [--rates stubs/Cotizaciones/rates.csv]
# Prints "listening on 127.0.0.1:N" once it accepts requests (--port 0 picks a free port).
# Rates file: CSV with header CodigoSIM,NombreSIM,Fecha,Compra,Venta,TipoPaseCompra,TipoPaseVenta
# (Fecha yyyy-mm-dd, an empty cell is a missing figure). It is read again on every request.
# A quote is the currency's row with the latest Fecha on or before the asked date (without a
# date: the latest row). Unknown currency: the JSON null (the code then gives "0,0000"); known
# currency with no row on or before the date: the object with its name and null figures.
# Fecha is accepted as yyyy-mm-dd, yyyymmdd or dd/mm/yyyy.
import argparse
import csv
import datetime as dt
import json
import os
import sys
from decimal import Decimal
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

RATES = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'rates.csv')


def parse_date(text):
    for fmt in ('%Y-%m-%d', '%Y%m%d', '%d/%m/%Y'):
        try:
            return dt.datetime.strptime(text.strip(), fmt).date()
        except ValueError:
            pass
    return None


def number(cell):
    cell = (cell or '').strip()
    return None if cell == '' else Decimal(cell)


def quote(rates_file, codsim, fecha):
    """The service's object for a currency and an optional date, or None for an unknown currency."""
    with open(rates_file, newline='', encoding='utf-8') as f:
        rows = [r for r in csv.DictReader(f) if r['CodigoSIM'].strip().upper() == codsim.strip().upper()]
    if not rows:
        return None
    limit = parse_date(fecha) if fecha else None
    dated = [(parse_date(r['Fecha']), r) for r in rows]
    dated = [(d, r) for d, r in dated if d is not None and (limit is None or d <= limit)]
    answer = {'CodigoSIM': rows[0]['CodigoSIM'].strip(), 'NombreSIM': rows[0]['NombreSIM'].strip(),
              'TipoPaseCompra': None, 'TipoPaseVenta': None, 'FechaCotizacion': None,
              'Venta': None, 'Compra': None}
    if dated:
        d, r = max(dated, key=lambda x: x[0])
        answer.update(TipoPaseCompra=number(r['TipoPaseCompra']), TipoPaseVenta=number(r['TipoPaseVenta']),
                      FechaCotizacion=d.isoformat() + 'T00:00:00',
                      Venta=number(r['Venta']), Compra=number(r['Compra']))
    return answer


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def do_GET(self):
        url = urlsplit(self.path)
        query = {k.lower(): v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if not url.path.rstrip('/').endswith('/api/divisas'):
            return self.answer(404, 'Not Found', b'')
        answer = quote(self.server.rates, query.get('codsim', ''), query.get('fecha'))
        if answer is None:
            body = 'null'
        else:
            # figures go out as JSON numbers with their digits as written in the rates file
            body = '{' + ', '.join('%s: %s' % (json.dumps(k), str(v) if isinstance(v, Decimal) else json.dumps(v))
                                   for k, v in answer.items()) + '}'
        self.answer(200, 'OK', body.encode('utf-8'))

    def answer(self, code, text, body):
        self.send_response(code, text)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, fmt, *args):
        sys.stderr.write('cotizaciones: ' + (fmt % args) + '\n')


def main():
    p = argparse.ArgumentParser(description=__doc__)
    p.add_argument('--port', type=int, required=True)
    p.add_argument('--rates', default=RATES)
    a = p.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', a.port), Handler)
    server.rates = a.rates
    server.daemon_threads = True
    print('listening on 127.0.0.1:%d' % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
