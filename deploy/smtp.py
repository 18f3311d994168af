# The SMTP server that receives the site's mail: Debian's aiosmtpd on 127.0.0.1 with STARTTLS,
# writing each message into a Maildir. Mono's TLS client offers only signature algorithms that
# OpenSSL's default security level refuses, so the level is lowered to 0 for this local server.
# It advertises no AUTH, so the login the site sends is not asked for.
# Usage: /usr/bin/python3 deploy/smtp.py <port> <maildir> <certificate> <key>
import signal
import ssl
import sys

from aiosmtpd.controller import Controller
from aiosmtpd.handlers import Mailbox

port, maildir, certificate, key = sys.argv[1:5]
context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
context.load_cert_chain(certificate, key)
context.set_ciphers("DEFAULT:@SECLEVEL=0")
controller = Controller(Mailbox(maildir), hostname="127.0.0.1", port=int(port), tls_context=context,
                        require_starttls=True, auth_exclude_mechanism=["LOGIN", "PLAIN"])
controller.start()
print("SMTP server listening on 127.0.0.1:" + port, flush=True)
signal.sigwait([signal.SIGINT, signal.SIGTERM])
controller.stop()
