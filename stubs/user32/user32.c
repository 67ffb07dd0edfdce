/* Stand-in for the one call the program makes into Windows' user32.dll: flashing the window's
   caption when a message is shown. There is no taskbar to flash here, so it does nothing.
   Built as libuser32.so beside the program where not on Windows. */
int FlashWindowEx(void *pfwi)
{
    return 0;
}
