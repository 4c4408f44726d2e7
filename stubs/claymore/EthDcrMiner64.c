/* Stand-in for the miner EthDcrMiner64.exe, a Windows program that can't be had here:
   it prints the command line it was given on one line, then runs until it is killed. */
#include <stdio.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    for (int i = 1; i < argc; i++)
    {
        printf(i > 1 ? " %s" : "%s", argv[i]);
    }
    printf("\n");
    fflush(stdout);
    for (;;)
    {
        pause();
    }
}
