# Asks the top-level window named argv[1] to close, as a window manager's close button does
# (WM_DELETE_WINDOW). Run with Debian's python3 and python3-xlib.
import sys, time
from Xlib import display, protocol, X

d = display.Display()
for _ in range(300):
    found = [w for w in d.screen().root.query_tree().children if w.get_wm_name() == sys.argv[1]]
    if found:
        break
    time.sleep(0.1)
data = (32, [d.intern_atom("WM_DELETE_WINDOW"), X.CurrentTime, 0, 0, 0])
found[0].send_event(protocol.event.ClientMessage(window=found[0], client_type=d.intern_atom("WM_PROTOCOLS"), data=data))
d.flush()
