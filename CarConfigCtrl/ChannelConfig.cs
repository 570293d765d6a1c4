/*
 * Links one output channel to the loudspeaker parts drawn for it in a layout, and pushes
 * visibility, colour, selection and warning state onto those parts. UpdateDrawing finds named
 * parts inside ChannelLayoutContainer from the channel's position and LoudspeakerType, shows them,
 * colours them with ChannelColor and writes a physical index into each one's Tag. Select and
 * Warning later walk the container's Grid children and update every part whose Tag equals
 * PhysicalIndex. As a result, UpdateDrawing must already have run with that same index before
 * Select or Warning can reach anything. HelpEventArgs carries a single code string for an event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CarConfigCtrl
{
    /// <summary>
    /// Holds one channel's drawing state as public fields; nothing here keeps the fields in step
    /// with the drawn parts except the three methods.
    /// </summary>
    public class ChannelConfig
    {
        public Int32 LogicalIndex;
        /// <summary>
        /// Select and Warning compare this value against each part's Tag. UpdateDrawing stores a
        /// boxed Int32 in Tag, so a part matches only when it was tagged with this exact integer.
        /// </summary>
        public Int32 PhysicalIndex;
        /// <summary>
        /// The container's Child is cast to Grid by Select and Warning, and UpdateDrawing resolves
        /// part names through its FindName. While this is null, Select and Warning do nothing, and
        /// they leave their own flag unchanged as well.
        /// </summary>
        public Viewbox ChannelLayoutContainer;
        /// <summary>
        /// Read only by UpdateDrawing, which copies it onto every part it shows; changing it
        /// afterwards recolours nothing until UpdateDrawing runs again.
        /// </summary>
        public Color ChannelColor;
        /// <summary>
        /// Written only inside Select when a container exists; assigning the field directly does
        /// not touch any drawing.
        /// </summary>
        public Boolean IsSelected;
        /// <summary>
        /// Written only inside Warning when a container exists; assigning the field directly does
        /// not touch any drawing.
        /// </summary>
        public Boolean IsWarning;

        /// <summary>
        /// Stores the flag, then forwards it to each Grid child tagged with PhysicalIndex. A tagged
        /// child whose type matches none of the five names is skipped without error. Several
        /// children can match, so every part and link drawn for this channel changes together.
        /// </summary>
        public void Select(Boolean value)
        {
            if (this.ChannelLayoutContainer != null)
            {
                this.IsSelected = value;

                // Every child of the Grid must be a UserControl, or the foreach cast throws. The
                // container's Child must also be a Grid, or the cast on this line throws.
                foreach (UserControl u in ((Grid)this.ChannelLayoutContainer.Child).Children)
                {
                    // Every child needs a non-null Tag, including untagged parts of other
                    // channels, because Equals is called on the Tag itself. An Int32 Tag of a
                    // different value, or a Tag of another type, simply does not match.
                    if (u.Tag.Equals(this.PhysicalIndex))
                    {
                        // The comparison is against the full type name including the namespace. A
                        // class renamed or moved to another namespace no longer matches any
                        // branch, and no compile error or exception signals it.
                        if (u.GetType().ToString() == "CarConfigCtrl.Loudspeaker")
                            ((Loudspeaker)u).IsSelected = this.IsSelected;
                        if (u.GetType().ToString() == "CarConfigCtrl.Subwoofer")
                            ((Subwoofer)u).IsSelected = this.IsSelected;
                        if (u.GetType().ToString() == "CarConfigCtrl.L_cx")
                            ((L_cx)u).IsSelected = this.IsSelected;
                        if (u.GetType().ToString() == "CarConfigCtrl.R_cx")
                            ((R_cx)u).IsSelected = this.IsSelected;
                        if (u.GetType().ToString() == "CarConfigCtrl.C_cx")
                            ((C_cx)u).IsSelected = this.IsSelected;
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the walk in Select for the warning flag. The two flags are stored independently,
        /// so setting a warning leaves IsSelected as it was, and each part decides how to show
        /// both.
        /// </summary>
        public void Warning(Boolean value)
        {
            if (this.ChannelLayoutContainer != null)
            {
                this.IsWarning = value;

                foreach (UserControl u in ((Grid)this.ChannelLayoutContainer.Child).Children)
                {
                    if (u.Tag.Equals(this.PhysicalIndex))
                    {
                        if (u.GetType().ToString() == "CarConfigCtrl.Loudspeaker")
                            ((Loudspeaker)u).IsWarning = this.IsWarning;
                        if (u.GetType().ToString() == "CarConfigCtrl.Subwoofer")
                            ((Subwoofer)u).IsWarning = this.IsWarning;
                        if (u.GetType().ToString() == "CarConfigCtrl.L_cx")
                            ((L_cx)u).IsWarning = this.IsWarning;
                        if (u.GetType().ToString() == "CarConfigCtrl.R_cx")
                            ((R_cx)u).IsWarning = this.IsWarning;
                        if (u.GetType().ToString() == "CarConfigCtrl.C_cx")
                            ((C_cx)u).IsWarning = this.IsWarning;
                    }
                }
            }
        }

        /// <summary>
        /// Makes visible, colours and tags the parts for one output channel, chosen by ChannelType
        /// and LoudspeakerType. Only Visibility.Visible is ever set here, so parts shown for an
        /// earlier layout stay visible unless hidden elsewhere. Every part gets Tag = physicalIndex,
        /// so Select and Warning reach it only when physicalIndex equals that channel's PhysicalIndex.
        /// </summary>
        public void UpdateDrawing(Int32 physicalIndex, DeviceConfigurationCtrl.OutChannelConfig config)
        {
            // Any failure inside this block ends the update at that point. This includes a name
            // FindName does not resolve (a null whose member access throws), a part of a different
            // type (the cast throws) or a null config. Parts already changed before the failure
            // stay changed.
            try
            {
                // Positions are tested in this order, and the first hit wins: front left, front
                // right, rear left, rear right and centre as bit tests, then the three subwoofer
                // values as exact equality. A ChannelType containing the CT_FRONTLEFT bits takes
                // this branch even if it also carries another position's bits. Subwoofer values
                // combined with any other bits draw nothing.
                if (((CHANNEL_TYPE)config.ChannelType & CHANNEL_TYPE.CT_FRONTLEFT) == CHANNEL_TYPE.CT_FRONTLEFT) // FLS
                {
                    // Cases are grouped so that values equal apart from the 0x20 and 0x40 bits
                    // draw the same parts. For example, 0x01, 0x21 and 0x41 all show only
                    // FL_Wf_r2. A LoudspeakerType not listed falls through silently and draws
                    // nothing.
                    switch (config.LoudspeakerType)
                    {
                        case 0x01:
                        case 0x21:
                        case 0x41:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Tag = physicalIndex;
                            break;
                        case 0x02:
                        case 0x22:
                        case 0x42:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Tag = physicalIndex;
                            break;
                        case 0x04:
                        case 0x24:
                        case 0x44:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Tag = physicalIndex;
                            break;
                        // Two-part groups also show the link control between the two parts. The
                        // link is coloured and tagged like the parts, so Select and Warning
                        // highlight it together with them.
                        case 0x13:
                        case 0x33:
                        case 0x53:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Visibility = Visibility.Visible;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Color = this.ChannelColor;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Tag = physicalIndex;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md")).Tag = physicalIndex;
                            break;
                        // FL_Tw_r1 is used only in this pairing with FL_Wf_r2. The single-part
                        // case 0x04 and the groups 0x16 and 0x17 use FL_Tw_r0 instead.
                        case 0x15:
                        case 0x35:
                        case 0x55:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r1")).Visibility = Visibility.Visible;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r1")).Color = this.ChannelColor;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r1")).Tag = physicalIndex;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Tw")).Tag = physicalIndex;
                            break;
                        // The pair FL_Tw_r0 and FL_Md_r1 has its own link, FL_CX_link_Md_Tw,
                        // separate from the Wf_Md and Wf_Tw links used by the other pairs.
                        case 0x16:
                        case 0x36:
                        case 0x56:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Visibility = Visibility.Visible;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Md_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Color = this.ChannelColor;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Md_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Tag = physicalIndex;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Md_Tw")).Tag = physicalIndex;
                            break;
                        // The three-part group shows one shared link, FL_CX_link_Wf_Md_Tw, instead
                        // of the pairwise links. Four elements therefore carry this physicalIndex.
                        case 0x17:
                        case 0x37:
                        case 0x57:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Visibility = Visibility.Visible;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Color = this.ChannelColor;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Tw_r0")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Md_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FL_Wf_r2")).Tag = physicalIndex;
                            ((L_cx)this.ChannelLayoutContainer.FindName("FL_CX_link_Wf_Md_Tw")).Tag = physicalIndex;
                            break;
                    }
                }
                else if (((CHANNEL_TYPE)config.ChannelType & CHANNEL_TYPE.CT_FRONTRIGHT) == CHANNEL_TYPE.CT_FRONTRIGHT) // FRS
                {
                    // Uses the same case groups and part roles as front left, with FR_ names. The
                    // links are cast to R_cx, so an FR_ link declared as any other type makes the
                    // cast throw and ends the update.
                    switch (config.LoudspeakerType)
                    {
                        case 0x01:
                        case 0x21:
                        case 0x41:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Tag = physicalIndex;
                            break;
                        case 0x02:
                        case 0x22:
                        case 0x42:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Tag = physicalIndex;
                            break;
                        case 0x04:
                        case 0x24:
                        case 0x44:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Tag = physicalIndex;
                            break;
                        // For example, 0x33 and 0x53 land here like 0x13, and show FR_Md_r1 and
                        // FR_Wf_r2 joined by FR_CX_link_Wf_Md.
                        case 0x13:
                        case 0x33:
                        case 0x53:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Visibility = Visibility.Visible;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Color = this.ChannelColor;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Tag = physicalIndex;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md")).Tag = physicalIndex;
                            break;
                        case 0x15:
                        case 0x35:
                        case 0x55:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r1")).Visibility = Visibility.Visible;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r1")).Color = this.ChannelColor;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r1")).Tag = physicalIndex;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Tw")).Tag = physicalIndex;
                            break;
                        case 0x16:
                        case 0x36:
                        case 0x56:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Visibility = Visibility.Visible;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Md_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Color = this.ChannelColor;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Md_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Tag = physicalIndex;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Md_Tw")).Tag = physicalIndex;
                            break;
                        case 0x17:
                        case 0x37:
                        case 0x57:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Visibility = Visibility.Visible;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md_Tw")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Color = this.ChannelColor;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md_Tw")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Tw_r0")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Md_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("FR_Wf_r2")).Tag = physicalIndex;
                            ((R_cx)this.ChannelLayoutContainer.FindName("FR_CX_link_Wf_Md_Tw")).Tag = physicalIndex;
                            break;
                    }
                }
                else if (((CHANNEL_TYPE)config.ChannelType & CHANNEL_TYPE.CT_REARLEFT) == CHANNEL_TYPE.CT_REARLEFT) // RLS
                {
                    // Rear left lists only three groups. The single lone part here is RL_Wf_r1,
                    // not an r2 part. Values such as 0x02, 0x13, 0x16 and 0x17, which draw parts
                    // at the front, draw nothing at the rear.
                    switch (config.LoudspeakerType)
                    {
                        case 0x01:
                        case 0x21:
                        case 0x41:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Tag = physicalIndex;
                            break;
                        case 0x04:
                        case 0x24:
                        case 0x44:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Tag = physicalIndex;
                            break;
                        // The rear pair uses one link named RL_CX_link, cast to L_cx. It is tagged
                        // along with both parts, so selecting the channel highlights all three.
                        case 0x15:
                        case 0x35:
                        case 0x55:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Visibility = Visibility.Visible;
                            ((L_cx)this.ChannelLayoutContainer.FindName("RL_CX_link")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Color = this.ChannelColor;
                            ((L_cx)this.ChannelLayoutContainer.FindName("RL_CX_link")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Wf_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RL_Tw_r0")).Tag = physicalIndex;
                            ((L_cx)this.ChannelLayoutContainer.FindName("RL_CX_link")).Tag = physicalIndex;
                            break;
                    }
                }
                else if (((CHANNEL_TYPE)config.ChannelType & CHANNEL_TYPE.CT_REARRIGHT) == CHANNEL_TYPE.CT_REARRIGHT) // RRS
                {
                    // Mirrors rear left with RR_ names, using RR_Wf_r1 and RR_Tw_r0. The pair link
                    // is cast to R_cx.
                    switch (config.LoudspeakerType)
                    {
                        case 0x01:
                        case 0x21:
                        case 0x41:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Tag = physicalIndex;
                            break;
                        case 0x04:
                        case 0x24:
                        case 0x44:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Tag = physicalIndex;
                            break;
                        case 0x15:
                        case 0x35:
                        case 0x55:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Visibility = Visibility.Visible;
                            ((R_cx)this.ChannelLayoutContainer.FindName("RR_CX_link")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Color = this.ChannelColor;
                            ((R_cx)this.ChannelLayoutContainer.FindName("RR_CX_link")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Wf_r1")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("RR_Tw_r0")).Tag = physicalIndex;
                            ((R_cx)this.ChannelLayoutContainer.FindName("RR_CX_link")).Tag = physicalIndex;
                            break;
                    }
                }
                else if (((CHANNEL_TYPE)config.ChannelType & CHANNEL_TYPE.CT_CENTER) == CHANNEL_TYPE.CT_CENTER) // CNS
                {
                    // Centre cases are exact values, not groups. For example, 0x01 shows
                    // CN_Wf_c1c2 while 0x21 shows CN_Wf_c2, and 0x04 and 0x24 likewise pick
                    // different parts. The values 0x41, 0x44, 0x35 and 0x55 draw nothing here.
                    switch (config.LoudspeakerType)
                    {
                        case 0x01:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c1c2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c1c2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c1c2")).Tag = physicalIndex;
                            break;
                        case 0x04:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1c2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1c2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1c2")).Tag = physicalIndex;
                            break;
                        case 0x21:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Tag = physicalIndex;
                            break;
                        case 0x24:
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Tag = physicalIndex;
                            break;
                        // Only 0x15 draws the centre pair. It reuses CN_Wf_c2 and CN_Tw_c1 from
                        // the 0x21 and 0x24 cases and joins them with a C_cx link, whose Color
                        // setter stores the channel colour.
                        case 0x15: 
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Visibility = Visibility.Visible;
                            ((C_cx)this.ChannelLayoutContainer.FindName("CN_CX_link")).Visibility = Visibility.Visible;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Color = this.ChannelColor;
                            ((C_cx)this.ChannelLayoutContainer.FindName("CN_CX_link")).Color = this.ChannelColor;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Wf_c2")).Tag = physicalIndex;
                            ((Loudspeaker)this.ChannelLayoutContainer.FindName("CN_Tw_c1")).Tag = physicalIndex;
                            ((C_cx)this.ChannelLayoutContainer.FindName("CN_CX_link")).Tag = physicalIndex;
                            break;
                    }
                }
                else if ((CHANNEL_TYPE)config.ChannelType == CHANNEL_TYPE.CT_SUBWOOFERLEFT) // SBL
                {
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_L")).Visibility = Visibility.Visible;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_L")).Color = this.ChannelColor;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_L")).Tag = physicalIndex;
                }
                else if ((CHANNEL_TYPE)config.ChannelType == CHANNEL_TYPE.CT_SUBWOOFERRIGHT) // SBR
                {
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_R")).Visibility = Visibility.Visible;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_R")).Color = this.ChannelColor;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB_R")).Tag = physicalIndex;
                }
                else if ((CHANNEL_TYPE)config.ChannelType == CHANNEL_TYPE.CT_SUBWOOFER) // SB
                {
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB")).Visibility = Visibility.Visible;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB")).Color = this.ChannelColor;
                    ((Subwoofer)this.ChannelLayoutContainer.FindName("SB")).Tag = physicalIndex;
                }
            }
            catch (Exception exp)
            {
                // Only the exception message is shown; nothing is rethrown. The method returns
                // normally even when the drawing stopped partway, so callers cannot detect the
                // failure from the call.
                MessageBox.Show(exp.Message);
            }
        }
    }
    
    /// <summary>
    /// Carries one code string to an event handler; the constructor stores whatever it is given,
    /// including null, in the public Code field.
    /// </summary>
    public class HelpEventArgs : EventArgs
    {
        public String Code;
        public HelpEventArgs(String code)
        {
            this.Code = code;
        }
    }
 }
