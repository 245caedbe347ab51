/* Stand-in for the iOS plug-in that TestingSDK imports from "__Internal" (the device is not rebuilt):
   each function prints what it was asked and counts the call for the tests (stand_in_calls). */
#include <stdio.h>

static int calls;

int stand_in_calls(void) { return calls; }

static void say(const char *what, const char *data)
{
	calls++;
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
