/*
 * Prints the application name from dot_net_host.get_app_name to the console.
 */
using System;

class example {
    static void Main() {
        Console.WriteLine(dot_net_host.get_app_name());
    }
}
