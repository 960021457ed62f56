// Plays the host program that loads the plug-in, which can't be had: it asks CommandUnit about one skin.
using System;
using ProGamerCommandUnit;
using Saitek.Helpers;
using Saitek.Interfaces;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string skinId = args.Length > 0 ? args[0] : null;
            CommandUnit unit = new CommandUnit();
            Console.WriteLine("Name: " + unit.GetName(skinId));
            Console.WriteLine("Brand: " + unit.GetBranding(skinId));
            Console.WriteLine("Picture: " + unit.GetImage1(skinId).Size);
            foreach (IProfileView view in skinId == null ? unit.Views() : unit.Views(skinId))
            {
                ProfileView profileView = (ProfileView)view;
                Console.WriteLine("View: " + profileView.ViewFile + ", skin " + profileView.Skin + ", back colour " + profileView.BackColor);
            }
        }
    }
}
