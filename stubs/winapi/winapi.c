/* Stand-in for the four user32.dll / kernel32.dll functions that frmMain.Hotkey
 * P/Invokes, for Mono on Linux (mapped in App.config with <dllmap>).
 * X has no system-wide hotkey call: RegisterHotKey and UnregisterHotKey succeed and
 * register nothing; GlobalAddAtom hands out a new atom number per call. */
static unsigned int next_atom = 0xC000;

unsigned int GlobalAddAtom(const char *name) { (void)name; return next_atom++; }
unsigned int GlobalDeleteAtom(unsigned int atom) { (void)atom; return 0; }
unsigned int RegisterHotKey(void *hwnd, unsigned int id, unsigned int modifiers, unsigned int vk)
{ (void)hwnd; (void)id; (void)modifiers; (void)vk; return 1; }
unsigned int UnregisterHotKey(void *hwnd, unsigned int id) { (void)hwnd; (void)id; return 1; }
