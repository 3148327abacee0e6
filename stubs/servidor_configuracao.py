#!/usr/bin/env python3
"""Substituto do servidor web de configuração dos equipamentos SAT, só em 127.0.0.1.

Uso: python3 stubs/servidor_configuracao.py PORTA
  GET  /tsat/Arquivos/InfoSat.ashx?NumeroSerie=N  cadastro do equipamento N em XML (<SAT>...</SAT>);
                                                   série desconhecida: Cadastrado 0.
  POST /tsat/CadastroSATs/Registra                 guarda o formulário como cadastro daquela série
                                                   (só em memória) e o imprime.
Os cadastros iniciais vêm de cadastros.json, ao lado deste arquivo."""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse
from xml.sax.saxutils import escape

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "cadastros.json"), encoding="utf-8") as arquivo:
    CADASTROS = json.load(arquivo)


class Servidor(BaseHTTPRequestHandler):
    def responde(self, status, corpo, tipo):
        dados = corpo.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", tipo + "; charset=utf-8")
        self.send_header("Content-Length", str(len(dados)))
        self.end_headers()
        self.wfile.write(dados)

    def do_GET(self):
        url = urlparse(self.path)
        if url.path != "/tsat/Arquivos/InfoSat.ashx":
            return self.responde(404, "", "text/plain")
        serie = parse_qs(url.query).get("NumeroSerie", [""])[0]
        campos = dict(CADASTROS.get(serie, {}), NumeroSerie=serie, Cadastrado="1" if serie in CADASTROS else "0")
        xml = "".join("<%s>%s</%s>" % (nome, escape(valor), nome) for nome, valor in campos.items())
        self.responde(200, "<SAT>" + xml + "</SAT>", "text/xml")

    def do_POST(self):
        if self.path != "/tsat/CadastroSATs/Registra":
            return self.responde(404, "", "text/plain")
        corpo = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        campos = {nome: valores[0] for nome, valores in parse_qs(corpo).items()}
        CADASTROS[campos.get("NumeroSerie", "")] = campos
        print("Registra:", json.dumps(campos, ensure_ascii=False), flush=True)
        self.responde(200, "OK", "text/plain")


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Servidor).serve_forever()
