/* Stand-in for coredll, the handheld system's library: the imports that the client reaches under
   Mono. There is no window animation to turn off and no battery to read. */
#include <stdint.h>

int GetWindowLong(void *hWnd, int nIndex) { return 0; }

int SetWindowLong(void *hWnd, int nIndex, int dwNewLong) { return 0; }

typedef struct {
    uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, Reserved1;
    uint32_t BatteryLifeTime, BatteryFullLifeTime;
    uint8_t Reserved2, BackupBatteryFlag, BackupBatteryLifePercent, Reserved3;
    uint32_t BackupBatteryLifeTime, BackupBatteryFullLifeTime;
} SYSTEM_POWER_STATUS_EX;

/* Success, mains power, battery percentage 255: not known. */
uint32_t GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX *status, int update)
{
    status->ACLineStatus = 1;
    status->BatteryLifePercent = 255;
    return 1;
}
