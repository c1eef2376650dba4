/*
 * Stand-in for Windows' user32.dll: the one function the program imports from it
 * (geminiConfigToolForm.cs). Built as libuser32.so, which Mono loads for "user32.dll".
 * Window ghosting is a Windows desktop feature; there is nothing to disable here.
 */
void DisableProcessWindowsGhosting(void)
{
}
