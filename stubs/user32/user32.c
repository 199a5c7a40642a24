/*
 * Stand-in for the Win32 window manager (user32.dll), which is not on these machines. It keeps one
 * record per (dialog, item id) and serves only the calls the plug-in and its example make: the dialog
 * items' visibility, the selection of tab and combo box controls, a combo box's item data and a check
 * box's state. Mono loads it as libuser32.so for DllImport("user32.dll").
 * wParam and lParam are ints, as the plug-in declares them.
 */
#include <stdint.h>

#define MAX_ITEMS 256
#define MAX_COMBO_ITEMS 32

#define BM_GETCHECK 0x00F0
#define BM_SETCHECK 0x00F1
#define CB_GETCURSEL 0x0147
#define CB_SETCURSEL 0x014E
#define CB_GETITEMDATA 0x0150
#define CB_SETITEMDATA 0x0151
#define TCM_GETCURSEL 0x130B
#define TCM_SETCURSEL 0x130C
#define CB_ERR (-1)
#define SW_HIDE 0

struct item {
    void *dialog;
    int id;
    int visible;
    int selection;
    int check;
    int item_data[MAX_COMBO_ITEMS];
};

static struct item items[MAX_ITEMS];
static int item_count;

/* A handle is the item's position in the table plus one, so that 0 stays the null handle. */
static struct item *find(void *hWnd)
{
    intptr_t index = (intptr_t)hWnd - 1;
    return index >= 0 && index < item_count ? &items[index] : 0;
}

void *GetDlgItem(void *hDlg, int id)
{
    int i;
    for (i = 0; i < item_count; i++) {
        if (items[i].dialog == hDlg && items[i].id == id)
            return (void *)(intptr_t)(i + 1);
    }
    if (hDlg == 0 || item_count == MAX_ITEMS)
        return 0;
    items[item_count] = (struct item){ .dialog = hDlg, .id = id, .visible = 1, .selection = -1 };
    return (void *)(intptr_t)++item_count;
}

/* Returns whether the window was visible before. */
int ShowWindow(void *hWnd, int nCmdShow)
{
    struct item *item = find(hWnd);
    int was_visible;
    if (!item)
        return 0;
    was_visible = item->visible;
    item->visible = nCmdShow != SW_HIDE;
    return was_visible;
}

int IsWindowVisible(void *hWnd)
{
    struct item *item = find(hWnd);
    return item ? item->visible : 0;
}

int SendMessageA(void *hWnd, unsigned int msg, int wParam, int lParam)
{
    struct item *item = find(hWnd);
    int previous;
    if (!item)
        return 0;
    switch (msg) {
    case TCM_SETCURSEL:
        previous = item->selection;
        item->selection = wParam;
        return previous;
    case CB_SETCURSEL:
        item->selection = wParam;
        return wParam;
    case TCM_GETCURSEL:
    case CB_GETCURSEL:
        return item->selection;
    case CB_SETITEMDATA:
        if (wParam < 0 || wParam >= MAX_COMBO_ITEMS)
            return CB_ERR;
        item->item_data[wParam] = lParam;
        return 1;
    case CB_GETITEMDATA:
        return wParam < 0 || wParam >= MAX_COMBO_ITEMS ? CB_ERR : item->item_data[wParam];
    case BM_SETCHECK:
        item->check = wParam;
        return 0;
    case BM_GETCHECK:
        return item->check;
    default:
        return 0;
    }
}
