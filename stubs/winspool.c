/* Stand-in for the three winspool.drv calls that DalbeTec's Printer.Print makes before it prints
 * (winspool.drv exists only on Windows). Mono loads it through the dllmap in DalbeTec.dll.config;
 * each call succeeds, and the page then goes to the printer chosen in the print dialog (CUPS). */
int OpenPrinter(const char *name, void **printer, void *defaults) { *printer = (void *)1; return 1; }
int SetPrinter(void *printer, int level, void *info, int command) { return 1; }
int ClosePrinter(void *printer) { return 1; }
