/* Stand-in for the iOS plug-in that TestingSDK imports from "__Internal" (the device is not rebuilt):
   each function prints what it was asked. */
#include <stdio.h>

static void say(const char *what, const char *data)
{
	printf("[ios] %s %s\n", what, data);
	fflush(stdout);
}

void savePhoto(void) { say("savePhoto", ""); }
void showAlertLeadbolt(void) { say("showAlertLeadbolt", ""); }
void showInterstitialLeadbolt(void) { say("showInterstitialLeadbolt", ""); }
void showDialog(const char *data) { say("showDialog", data); }
void HUDLeyer(void) { say("HUDLeyer", ""); }
void dismissHUD(void) { say("dismissHUD", ""); }
int IsInternetConnected(void) { say("IsInternetConnected", ""); return 1; }
