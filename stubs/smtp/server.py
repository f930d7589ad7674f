# Stand-in for the mail server that the program sends through (smtp.qq.com:587 with STARTTLS):
# Debian's aiosmtpd on 127.0.0.1:587, every mail stored in the maildir given as the first argument.
# No AUTH is offered, so the program's credentials are not used. TLS 1.0 is allowed, as Mono's
# SmtpClient speaks no newer. setup.sh makes the certificate first.
# Run: /usr/bin/python3 stubs/smtp/server.py MAILDIR
import os
import ssl
import sys
import threading

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox

maildir = sys.argv[1]
for sub in ("tmp", "new", "cur"):
    os.makedirs(os.path.join(maildir, sub), exist_ok=True)

context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
context.load_cert_chain("/var/lib/smtp-standin/server.crt", "/var/lib/smtp-standin/server.key")

controller = Controller(Mailbox(maildir), hostname="127.0.0.1", port=587, tls_context=context,
                        require_starttls=True, auth_exclude_mechanism=["LOGIN", "PLAIN"])
controller.start()
print("smtp stand-in on 127.0.0.1:587, mail in", maildir, flush=True)
threading.Event().wait()
