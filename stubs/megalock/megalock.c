/*
 * Stand-in for megalock.dll, the USB licence dongle BankBookIssue checks before issuing a
 * passbook (lockinitusb(8) must match Properties.Resources.KEY and lockcheck() must be 0).
 * No dongle is present here and no key is made: it always refuses.
 * Build: gcc -shared -fPIC -o libmegalock.so megalock.c
 */
int lockinitusb(int op) { (void)op; return 0; }
int lockcheck(void) { return -1; }
