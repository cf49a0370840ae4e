/* Stand-in for kernel32's GetSystemPowerStatus: BATTERY="<percent> <1 if charging>", else unknown. */
#include <stdio.h>
#include <stdlib.h>

int GetSystemPowerStatus(unsigned char *status)
{
    int percent, charging;
    char *battery = getenv("BATTERY");
    if (!battery || sscanf(battery, "%d %d", &percent, &charging) != 2)
        return 0;
    status[1] = charging ? 8 : 0; /* BatteryFlag */
    status[2] = percent; /* BatteryLifePercent */
    return 1;
}
