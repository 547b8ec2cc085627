/*
 * Stand-in for the game's native plugin "game" (libgame.so), which on a device wraps the Swrve SDK and
 * the platform's file system. Resources and user properties live in memory, events are printed to
 * standard output, callbacks are called before the function returns, and strings handed to managed
 * code are malloc'd (the runtime frees returned strings).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include <sys/stat.h>

typedef void (*OnGetResourceAttribute)(void *handle, const char *attribute);
typedef void (*OnGetResource)(void *handle, int jsonBytesLength, const char *resourceJSON);
typedef void (*OnResponse)(void *handle, int responseCode);

enum { SWRVE_SUCCESS = 0 };

typedef struct Pair {
	char *key;
	char *value;
	struct Pair *next;
} Pair;

typedef struct Resource {
	char *name;
	Pair *attributes;
	struct Resource *next;
} Resource;

static Resource *resources;
static Pair *userProperties;
static char *sessionUser;

static char *copy(const char *s)
{
	return strdup(s ? s : "");
}

static void freePairs(Pair *p)
{
	while (p) {
		Pair *next = p->next;
		free(p->key);
		free(p->value);
		free(p);
		p = next;
	}
}

/* Sets key to value in the list, adding the key at its end when it is new. */
static void setPair(Pair **list, const char *key, const char *value)
{
	Pair **at = list;
	for (; *at; at = &(*at)->next) {
		if (strcmp((*at)->key, key) == 0) {
			free((*at)->value);
			(*at)->value = copy(value);
			return;
		}
	}
	*at = calloc(1, sizeof(Pair));
	(*at)->key = copy(key);
	(*at)->value = copy(value);
}

static Resource *findResource(const char *name)
{
	for (Resource *r = resources; r; r = r->next)
		if (name && strcmp(r->name, name) == 0)
			return r;
	return NULL;
}

static const char *findAttribute(const char *resourceName, const char *attributeName)
{
	Resource *r = findResource(resourceName);
	if (!r || !attributeName)
		return NULL;
	for (Pair *p = r->attributes; p; p = p->next)
		if (strcmp(p->key, attributeName) == 0)
			return p->value;
	return NULL;
}

static void printPairs(const char *label, int count, const char **keys, const char **values)
{
	printf("%s", label);
	for (int i = 0; i < count; i++)
		printf(" %s=%s", keys[i], values[i]);
	printf("\n");
	fflush(stdout);
}

void BFSwrveStartSession(const char *userID)
{
	free(sessionUser);
	sessionUser = copy(userID);
	printf("swrve: session started for user '%s'\n", sessionUser);
	fflush(stdout);
}

/* Registers a resource with its default attributes; a second call for the name replaces them. */
void BFSwrveAddResource(const char *resourceName, int numAttributes, const char **keys, const char **values)
{
	Resource *r = findResource(resourceName);
	if (!r) {
		r = calloc(1, sizeof(Resource));
		r->name = copy(resourceName);
		r->next = resources;
		resources = r;
	}
	freePairs(r->attributes);
	r->attributes = NULL;
	for (int i = 0; i < numAttributes; i++)
		setPair(&r->attributes, keys[i], values[i]);
}

/* Grows the buffer to hold extra more bytes. */
static void reserve(char **buf, size_t len, size_t *cap, size_t extra)
{
	if (len + extra > *cap) {
		*cap = (len + extra) * 2;
		*buf = realloc(*buf, *cap);
	}
}

/* Appends s to the buffer as a JSON string. */
static void appendJsonString(char **buf, size_t *len, size_t *cap, const char *s)
{
	reserve(buf, *len, cap, strlen(s) * 6 + 2);
	char *out = *buf + *len;
	*out++ = '"';
	for (const unsigned char *c = (const unsigned char *)s; *c; c++) {
		if (*c == '"' || *c == '\\') {
			*out++ = '\\';
			*out++ = *c;
		} else if (*c < 0x20) {
			out += sprintf(out, "\\u%04x", *c);
		} else {
			*out++ = *c;
		}
	}
	*out++ = '"';
	*len = out - *buf;
}

/* Calls back with the resource's attributes as a JSON object, or with length 0 for an unknown one. */
void BFSwrveGetResource(OnGetResource callback, void *handle, const char *resourceName)
{
	Resource *r = findResource(resourceName);
	if (!r) {
		callback(handle, 0, NULL);
		return;
	}
	size_t len = 0, cap = 64;
	char *json = malloc(cap);
	json[len++] = '{';
	for (Pair *p = r->attributes; p; p = p->next) {
		appendJsonString(&json, &len, &cap, p->key);
		reserve(&json, len, &cap, 2);
		json[len++] = ':';
		appendJsonString(&json, &len, &cap, p->value);
		reserve(&json, len, &cap, 2);
		json[len++] = p->next ? ',' : '}';
	}
	if (!r->attributes)
		json[len++] = '}';
	callback(handle, (int)len, json);
	free(json);
}

/* Calls back with the attribute's value; an unknown resource or attribute gets no callback. */
void BFSwrveGetResourceAttribute(OnGetResourceAttribute callback, void *handle, const char *resourceName, const char *attributeName)
{
	const char *value = findAttribute(resourceName, attributeName);
	if (value)
		callback(handle, value);
}

float BFSwrveGetResourceAttributeAsFloat(const char *resourceName, const char *attributeName)
{
	const char *value = findAttribute(resourceName, attributeName);
	return value ? strtof(value, NULL) : 0.0f;
}

int BFSwrveGetResourceAttributeAsInt(const char *resourceName, const char *attributeName)
{
	const char *value = findAttribute(resourceName, attributeName);
	return value ? (int)strtol(value, NULL, 10) : 0;
}

/* "yes", "true" and any non-zero number are true. */
int BFSwrveGetResourceAttributeAsBool(const char *resourceName, const char *attributeName)
{
	const char *value = findAttribute(resourceName, attributeName);
	if (!value)
		return 0;
	if (strcasecmp(value, "yes") == 0 || strcasecmp(value, "true") == 0)
		return 1;
	return strtol(value, NULL, 10) != 0;
}

/* No remote here: the registered values stand, and the refresh answers success at once. */
void BFSwrveRefreshResources(OnResponse callback, void *handle)
{
	callback(handle, SWRVE_SUCCESS);
}

void BFSwrveSendEvent(const char *eventName)
{
	printf("swrve: event %s\n", eventName);
	fflush(stdout);
}

void BFSwrveSendEventWithPayload(const char *eventName, int numValues, const char **payloadKeys, const char **payloadValues)
{
	printf("swrve: event %s", eventName);
	printPairs("", numValues, payloadKeys, payloadValues);
}

void BFSwrveSendPurchasedItemEvent(const char *itemID, const char *currencyID, float cost, int quantity)
{
	printf("swrve: purchase %d x %s for %g %s\n", quantity, itemID, cost, currencyID);
	fflush(stdout);
}

void BFSwrveSendCurrencyGivenEvent(const char *currencyID, float quantity)
{
	printf("swrve: currency given %g %s\n", quantity, currencyID);
	fflush(stdout);
}

void BFSwrveSendUnvalidatedIAPEvent(int numRewards, const char **rewardsKeys, const long long *rewardsValues,
	int numCurrencies, const char **currenciesKeys, const long long *currenciesValues,
	double premiumCost, const char *currencyID, const char *productID, int quantity)
{
	printf("swrve: iap %d x %s for %g %s, rewards", quantity, productID, premiumCost, currencyID);
	for (int i = 0; i < numRewards; i++)
		printf(" %s=%lld", rewardsKeys[i], rewardsValues[i]);
	printf(", currencies");
	for (int i = 0; i < numCurrencies; i++)
		printf(" %s=%lld", currenciesKeys[i], currenciesValues[i]);
	printf("\n");
	fflush(stdout);
}

void BFSwrveSubmitUserProperty(const char *property, const char *value)
{
	setPair(&userProperties, property, value);
	printf("swrve: user property %s=%s\n", property, value);
	fflush(stdout);
}

void BFSwrveSubmitUserProperties(int numProperties, const char **keys, const char **values)
{
	for (int i = 0; i < numProperties; i++)
		setPair(&userProperties, keys[i], values[i]);
	printPairs("swrve: user properties", numProperties, keys, values);
}

void BFSwrveRequestPushNotificationRegistration(void)
{
	printf("swrve: push notification registration requested\n");
	fflush(stdout);
}

/* The device's external storage: the folder EXTERNAL_STORAGE names, else the home folder. */
static const char *externalStorageRoot(void)
{
	const char *root = getenv("EXTERNAL_STORAGE");
	if (!root || !*root)
		root = getenv("HOME");
	return root ? root : "";
}

int BFFilesystemExternalStorageAvailable(void)
{
	struct stat st;
	const char *root = externalStorageRoot();
	return *root && stat(root, &st) == 0 && S_ISDIR(st.st_mode) && access(root, R_OK | W_OK) == 0;
}

char *BFFilesystemExternalStoragePath(void)
{
	return copy(externalStorageRoot());
}
