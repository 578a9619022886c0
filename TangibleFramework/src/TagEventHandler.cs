/*
 * Signature of the update and leaving events that TableServer raises.
 */
using System;

namespace TangibleFramework
{
    public delegate void TagEventHandler(Tag sender, EventArgs e);
}
