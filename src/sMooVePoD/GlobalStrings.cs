/*
 * Holds shared static text for the program, read straight from the struct type without creating an
 * instance.
 */
using System;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;


namespace sMooVePoD
{
	struct GlobalStrings
	{
		public static string Version = "0.8";
		public static string ReleaseDate = "February 25, 2007";
		public static string WebSite = "http://www.project-home.example/smoovepod/";

	}
}
