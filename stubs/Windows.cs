// Stand-in for the Windows SDK types that Module1's native declarations name (window, module,
// icon, bitmap and registry handles, GUID, activation context, OS version, exception pointers).
// They are opaque here: the library passes them by pointer and never looks inside.
internal struct HWND__
{
}

internal struct HINSTANCE__
{
}

internal struct HICON__
{
}

internal struct HBITMAP__
{
}

internal struct HKEY__
{
}

internal struct _GUID
{
}

internal struct tagACTCTXW
{
}

internal struct _OSVERSIONINFOEXW
{
}

internal struct _EXCEPTION_POINTERS
{
}
