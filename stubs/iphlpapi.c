/* Stand-in for Windows' iphlpapi.dll: SendARP reads the MAC from the kernel's neighbour table. */
#include <stdio.h>
#include <string.h>
#include <arpa/inet.h>

int SendARP(unsigned int dest_ip, int src_ip, unsigned char *mac, unsigned int *mac_len)
{
    char line[256], ip[64];
    unsigned int flags, b[6];
    struct in_addr dest = { dest_ip }; /* network byte order */
    FILE *arp = fopen("/proc/net/arp", "r");
    int found = 0;
    while (arp && !found && fgets(line, sizeof line, arp))
        /* flag 0x2: the MAC is resolved */
        found = sscanf(line, "%63s %*s %x %x:%x:%x:%x:%x:%x", ip, &flags, &b[0], &b[1], &b[2], &b[3], &b[4], &b[5]) == 8
            && (flags & 0x2) && *mac_len >= 6 && strcmp(ip, inet_ntoa(dest)) == 0;
    if (arp)
        fclose(arp);
    if (!found)
        return 67; /* ERROR_BAD_NET_NAME */
    for (int i = 0; i < 6; i++)
        mac[i] = b[i];
    *mac_len = 6;
    return 0;
}
