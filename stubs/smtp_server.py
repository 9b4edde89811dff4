"""Stand-in for the mail server the program names (smtp.gmail.com:587, STARTTLS, login).

Run with Debian's python3-aiosmtpd after smtp_setup.sh (as root: port 587):
    /usr/bin/python3 stubs/smtp_server.py <folder>
It accepts any login and saves each message it receives, as received, to <folder>/<n>.eml.
"""
import itertools
import os
import ssl
import sys
import threading
import warnings

from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

# aiosmtpd itself sets the deprecated Session.login_data on every login.
warnings.filterwarnings("ignore", "Session.login_data")
CERT_DIR = "/usr/local/share/smtp-stand-in"


class Saver:
    def __init__(self, folder):
        self.folder = folder
        self.count = itertools.count(1)

    async def handle_DATA(self, server, session, envelope):
        path = os.path.join(self.folder, "%d.eml" % next(self.count))
        with open(path + ".part", "wb") as f:
            f.write(envelope.original_content)
        os.rename(path + ".part", path)
        print("saved %s from %s to %s" % (path, envelope.mail_from, ",".join(envelope.rcpt_tos)), flush=True)
        return "250 OK"


def accept_login(server, session, envelope, mechanism, auth_data):
    print("login %s %s" % (mechanism, getattr(auth_data, "login", b"").decode()), flush=True)
    return AuthResult(success=True)


def main():
    folder = sys.argv[1]
    os.makedirs(folder, exist_ok=True)
    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.set_ciphers("DEFAULT:@SECLEVEL=0")
    context.load_cert_chain(os.path.join(CERT_DIR, "cert.pem"), os.path.join(CERT_DIR, "key.pem"))
    controller = Controller(Saver(folder), hostname="127.0.0.1", port=587, server_hostname="smtp.gmail.com",
                            tls_context=context, require_starttls=True, authenticator=accept_login)
    controller.start()
    print("listening on 127.0.0.1:587, saving to %s" % folder, flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
