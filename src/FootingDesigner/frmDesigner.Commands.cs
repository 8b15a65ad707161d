/*
 * Turns the command buttons (Add, Edit, Move, Copy, Delete) and their context-menu items into a
 * drawing mode on the canvas control dp. The mode depends on the current layer and on the selected
 * mode m_Mode. Each button handler records the command in m_Command and bolds its own button. It
 * then calls SetLayer and switches on m_Layer to set dp.Mode, or opens a context menu (ctmLinear,
 * ctmMove, ctmCopy) whose item handlers finish the choice from m_Mode. Layers with attributes get
 * a cached tool form: created if null or disposed, owned by this form, placed at the canvas's
 * top-right corner, given a template object when adding, and shown after CloseForms. Button and
 * line-menu handlers catch every exception and show its message in a box; the move and copy menu
 * handlers have no try block.
 */
using SYRALIO;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
#nullable disable
namespace FootingDesigner
{
  public partial class frmDesigner : Form
  {
    /// <summary>
    /// Add command: picks the drawing mode for creating an object on the current layer. Some layers
    /// also open a tool form holding a blank template, or a text dialog. Layers with no case here
    /// (for example PointFooting, StructureBlock, Lintel1) leave dp.Mode as it was, though
    /// m_Command and the button font still change.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      try
      {
        this.m_Command = frmDesigner.SelectedCommandEnum.Add;
        // Bolding comes after SetDefaultCommandButtonFont, so whatever that call sets on the
        // buttons is overridden for the clicked button alone.
        this.SetDefaultCommandButtonFont();
        Font font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold);
        this.btnAdd.Font = font;
        // The switch below reads m_Layer, so SetLayer runs first on every command.
        this.SetLayer();
        switch (this.m_Layer)
        {
          case LayerEnum.BaseLine:
          case LayerEnum.SubLine:
            this.dp.Mode = ModeEnum.aLINE;
            break;
          case LayerEnum.VentHole:
            this.dp.Mode = ModeEnum.aPOINT;
            // The form is cached in a field and reused across clicks; a form the user has closed
            // reports IsDisposed and is rebuilt here instead of being shown again.
            if (this.m_FormVentHole == null || this.m_FormVentHole.IsDisposed)
              this.m_FormVentHole = new frmVentHole(this.m_Fd, this);
            this.m_FormVentHole.Owner = this;
            // Aligns the form's right edge with the canvas's right edge and its top with the
            // canvas's top, then converts to screen coordinates. Example: dp.Left 200, dp.Width
            // 600 and form width 250 give client x = 550.
            this.m_FormVentHole.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormVentHole.Width, this.dp.Top));
            // In add mode the form's update button is hidden; the Edit command sets it visible
            // again for the same cached form.
            this.m_FormVentHole.HideUpdateButton = true;
            // Blank template at PointF.Empty. Its layer name and the default size from
            // Footing.VentHoleSize go into Info, so the form starts from the current defaults.
            PointObject ventHole = new PointObject(PointF.Empty);
            ventHole.Layer = LayerEnum.VentHole.ToString();
            ventHole.Info.Set("Width", Footing.VentHoleSize.Width);
            ventHole.Info.Set("Height", Footing.VentHoleSize.Height);
            this.m_FormVentHole.Object = ventHole;
            // CloseForms receives the form that is about to be shown, and Show follows it, so this
            // form is the one left visible.
            this.CloseForms(this.m_FormVentHole);
            this.m_FormVentHole.Show();
            break;
          case LayerEnum.AnchorBolt1:
            this.dp.Mode = ModeEnum.aAnchorBolt;
            break;
          case LayerEnum.Column1:
            this.dp.Mode = ModeEnum.aPOINT;
            if (this.m_FormColumn == null || this.m_FormColumn.IsDisposed)
              this.m_FormColumn = new frmColumn(this.m_Fd, this);
            this.m_FormColumn.Owner = this;
            this.m_FormColumn.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormColumn.Width, this.dp.Top));
            this.m_FormColumn.HideUpdateButton = true;
            // Column template carries only a layer name, with no size in Info, unlike the vent
            // hole template.
            PointObject column = new PointObject(PointF.Empty);
            column.Layer = LayerEnum.Column1.ToString();
            this.m_FormColumn.Object = column;
            this.CloseForms(this.m_FormColumn);
            this.m_FormColumn.Show();
            break;
          case LayerEnum.LineFooting:
          case LayerEnum.Wall1:
            // Linear layers set no mode here. The menu opens at the button's right edge, and its
            // items (start/end, start/length, polygon) set dp.Mode and the form from m_Mode.
            this.ctmLinear.Show(this.btnAdd, new Point(this.btnAdd.Width, 0));
            break;
          case LayerEnum.Outline:
            this.dp.Mode = ModeEnum.aPolygon;
            break;
          case LayerEnum.Location2:
            this.dp.Mode = ModeEnum.aPolygon;
            break;
          case LayerEnum.SlabArea:
            this.dp.Mode = ModeEnum.aPolygon;
            if (this.m_FormSlabArea == null || this.m_FormSlabArea.IsDisposed)
              this.m_FormSlabArea = new frmSlabArea(this.m_Fd, this.m_Slab, this);
            this.m_FormSlabArea.Owner = this;
            this.m_FormSlabArea.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormSlabArea.Width, this.dp.Top));
            this.m_FormSlabArea.HideUpdateButton = true;
            // Four-point polygon template with all points at the origin; the real corners come
            // from the drawing.
            PointF[] slabAreaPoints = new PointF[4];
            PolygonObject slabArea = new PolygonObject(slabAreaPoints);
            slabArea.Layer = LayerEnum.SlabArea.ToString();
            this.m_FormSlabArea.Object = slabArea;
            this.CloseForms(this.m_FormSlabArea);
            this.m_FormSlabArea.Show();
            break;
          case LayerEnum.SlabBlock:
            // SlabBlock in rectangle mode uses the aCircle mode; every other SlabBlock mode draws
            // a polygon.
            if (this.m_Mode == frmDesigner.SelectedModeEnum.SlabBlockRectangle)
            {
              this.dp.Mode = ModeEnum.aCircle;
              break;
            }
            this.dp.Mode = ModeEnum.aPolygon;
            break;
          case LayerEnum.Floor1:
            this.dp.Mode = ModeEnum.aPolygon;
            if (this.m_FormFloor == null || this.m_FormFloor.IsDisposed)
              this.m_FormFloor = new frmFloor(this.m_Fd, this);
            this.m_FormFloor.Owner = this;
            this.m_FormFloor.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFloor.Width, this.dp.Top));
            this.m_FormFloor.HideUpdateButton = true;
            PointF[] floorPoints = new PointF[4];
            PolygonObject floor = new PolygonObject(floorPoints);
            floor.Layer = LayerEnum.Floor1.ToString();
            this.m_FormFloor.Object = floor;
            this.CloseForms(this.m_FormFloor);
            this.m_FormFloor.Show();
            break;
          case LayerEnum.Text0:
          case LayerEnum.Text1:
            this.dp.Mode = ModeEnum.aMULTI_PARA;
            // The text dialog is modal, so ShowDialog blocks until it closes and its results can
            // be read right after.
            frmText frmText = new frmText();
            frmText.Text = Application.ProductName + "：ﾃｷｽﾄ入力";
            frmText.ShowDialog();
            if (!frmText.Cancel)
            {
              string drawingText = frmText.DrawingText;
              // Text, angle and font are added to dp.StringBuffer only when the dialog was not
              // cancelled; the dialog is disposed either way.
              this.dp.StringBuffer.Add(drawingText, frmText.DrawingAngle, frmText.DrawingFont);
            }
            frmText?.Dispose();
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Edit command: switches dp into an attribute-setting mode for the current layer and opens the
    /// matching tool form. The update button is shown, and no template object is assigned, so the
    /// form keeps whatever object it last held until the canvas supplies one. AnchorBolt1 gets a
    /// mode but no form.
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      try
      {
        this.m_Command = frmDesigner.SelectedCommandEnum.Edit;
        this.SetDefaultCommandButtonFont();
        Font font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold);
        this.btnEdit.Font = font;
        this.SetLayer();
        switch (this.m_Layer)
        {
          case LayerEnum.BaseLine:
          case LayerEnum.SubLine:
            // Lines use plain SetAttribute, points use SetAttribute_Point, footing and wall lines
            // SetAttribute_Line, and polygons SetAttribute_P.
            this.dp.Mode = ModeEnum.SetAttribute;
            break;
          case LayerEnum.VentHole:
            this.dp.Mode = ModeEnum.SetAttribute_Point;
            if (this.m_FormVentHole == null || this.m_FormVentHole.IsDisposed)
              this.m_FormVentHole = new frmVentHole(this.m_Fd, this);
            this.m_FormVentHole.Owner = this;
            this.m_FormVentHole.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormVentHole.Width, this.dp.Top));
            this.m_FormVentHole.HideUpdateButton = false;
            this.CloseForms(this.m_FormVentHole);
            this.m_FormVentHole.Show();
            break;
          case LayerEnum.AnchorBolt1:
            this.dp.Mode = ModeEnum.SetAttribute_Point;
            break;
          case LayerEnum.Column1:
            this.dp.Mode = ModeEnum.SetAttribute_Point;
            if (this.m_FormColumn == null || this.m_FormColumn.IsDisposed)
              this.m_FormColumn = new frmColumn(this.m_Fd, this);
            this.m_FormColumn.Owner = this;
            this.m_FormColumn.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormColumn.Width, this.dp.Top));
            this.m_FormColumn.HideUpdateButton = false;
            this.CloseForms(this.m_FormColumn);
            this.m_FormColumn.Show();
            break;
          // LineFooting is edited directly here, while Add routes it through the ctmLinear menu.
          case LayerEnum.LineFooting:
            this.dp.Mode = ModeEnum.SetAttribute_Line;
            if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
              this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
            this.m_FormFooting.Owner = this;
            this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
            this.m_FormFooting.HideUpdateButton = false;
            this.CloseForms(this.m_FormFooting);
            this.m_FormFooting.Show();
            break;
          case LayerEnum.Wall1:
            this.dp.Mode = ModeEnum.SetAttribute_Line;
            // The Structure value "ｽﾊﾟﾝ表使用" selects frmWall4Go; any other value selects frmWall.
            // The same test picks the wall form in both line-menu handlers below.
            if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
            {
              if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
                this.m_FormWall = new frmWall(this.m_Fd, this);
              this.m_FormWall.Owner = this;
              this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
              this.m_FormWall.HideUpdateButton = false;
              this.CloseForms(this.m_FormWall);
              this.m_FormWall.Show();
            }
            else
            {
              if (this.m_FormWall4Go == null || this.m_FormWall4Go.IsDisposed)
                this.m_FormWall4Go = new frmWall4Go(this.m_Fd, this);
              this.m_FormWall4Go.Owner = this;
              this.m_FormWall4Go.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
              this.m_FormWall4Go.HideUpdateButton = false;
              this.CloseForms(this.m_FormWall4Go);
              this.m_FormWall4Go.Show();
            }
            break;
          case LayerEnum.SlabArea:
            this.dp.Mode = ModeEnum.SetAttribute_P;
            if (this.m_FormSlabArea == null || this.m_FormSlabArea.IsDisposed)
              this.m_FormSlabArea = new frmSlabArea(this.m_Fd, this.m_Slab, this);
            this.m_FormSlabArea.Owner = this;
            this.m_FormSlabArea.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormSlabArea.Width, this.dp.Top));
            this.m_FormSlabArea.HideUpdateButton = false;
            this.CloseForms(this.m_FormSlabArea);
            this.m_FormSlabArea.Show();
            break;
          case LayerEnum.Floor1:
            this.dp.Mode = ModeEnum.SetAttribute_P;
            if (this.m_FormFloor == null || this.m_FormFloor.IsDisposed)
              this.m_FormFloor = new frmFloor(this.m_Fd, this);
            this.m_FormFloor.Owner = this;
            this.m_FormFloor.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFloor.Width, this.dp.Top));
            this.m_FormFloor.HideUpdateButton = false;
            this.CloseForms(this.m_FormFloor);
            this.m_FormFloor.Show();
            break;
          case LayerEnum.Text0:
          case LayerEnum.Text1:
            // Text layers switch to label editing without opening a form.
            this.dp.Mode = ModeEnum.LabelEdit;
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Move command: sets a move mode directly for lines, vent holes, anchor bolts and text. For
    /// columns, point footings, line footings and walls it opens ctmMove, whose items
    /// (ctmPMove_Click, ctmNMove_Click) pick the mode from m_Mode. Other layers change nothing but
    /// m_Command and the font.
    /// </summary>
    private void btnMove_Click(object sender, EventArgs e)
    {
      try
      {
        this.m_Command = frmDesigner.SelectedCommandEnum.Move;
        this.SetDefaultCommandButtonFont();
        Font font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold);
        this.btnMove.Font = font;
        this.SetLayer();
        switch (this.m_Layer)
        {
          case LayerEnum.BaseLine:
          case LayerEnum.SubLine:
            this.dp.Mode = ModeEnum.bLINE;
            break;
          case LayerEnum.PointFooting:
          case LayerEnum.Column1:
            // No mode is set yet; until a menu item is chosen, dp keeps its previous mode.
            this.ctmMove.Show(this.btnMove, new Point(this.btnMove.Width, 0));
            break;
          case LayerEnum.VentHole:
          case LayerEnum.AnchorBolt1:
            this.dp.Mode = ModeEnum.bPOINT;
            break;
          case LayerEnum.LineFooting:
          case LayerEnum.Wall1:
            this.ctmMove.Show(this.btnMove, new Point(this.btnMove.Width, 0));
            break;
          case LayerEnum.Text0:
          case LayerEnum.Text1:
            this.dp.Mode = ModeEnum.bMULTI_PARA;
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Copy command: same routing as Move, with ctmCopy as the menu. Lintel1 also opens the menu
    /// here, while Move has no Lintel1 case.
    /// </summary>
    private void btnCopy_Click(object sender, EventArgs e)
    {
      try
      {
        this.m_Command = frmDesigner.SelectedCommandEnum.Copy;
        this.SetDefaultCommandButtonFont();
        Font font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold);
        this.btnCopy.Font = font;
        this.SetLayer();
        switch (this.m_Layer)
        {
          case LayerEnum.BaseLine:
          case LayerEnum.SubLine:
            this.dp.Mode = ModeEnum.cLINE;
            break;
          case LayerEnum.PointFooting:
          case LayerEnum.Column1:
            this.ctmCopy.Show(this.btnCopy, new Point(this.btnCopy.Width, 0));
            break;
          case LayerEnum.VentHole:
          case LayerEnum.AnchorBolt1:
            this.dp.Mode = ModeEnum.cPOINT;
            break;
          case LayerEnum.LineFooting:
          case LayerEnum.Wall1:
          case LayerEnum.Lintel1:
            this.ctmCopy.Show(this.btnCopy, new Point(this.btnCopy.Width, 0));
            break;
          case LayerEnum.Text0:
          case LayerEnum.Text1:
            this.dp.Mode = ModeEnum.cMULTI_PARA;
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Delete command: every listed layer maps straight to a delete mode, with no menu and no form.
    /// Lines use dLINE, footing and wall lines use dLINE2, points dPOINT, structure blocks dCIRCLE
    /// and areas dPolygon.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      try
      {
        this.m_Command = frmDesigner.SelectedCommandEnum.Delete;
        this.SetDefaultCommandButtonFont();
        Font font = new Font("ＭＳ ゴシック", 9f, FontStyle.Bold);
        this.btnDelete.Font = font;
        this.SetLayer();
        switch (this.m_Layer)
        {
          case LayerEnum.BaseLine:
          case LayerEnum.SubLine:
            this.dp.Mode = ModeEnum.dLINE;
            break;
          case LayerEnum.PointFooting:
          case LayerEnum.VentHole:
          case LayerEnum.AnchorBolt1:
          case LayerEnum.Column1:
            this.dp.Mode = ModeEnum.dPOINT;
            break;
          case LayerEnum.LineFooting:
          case LayerEnum.Wall1:
            this.dp.Mode = ModeEnum.dLINE2;
            break;
          case LayerEnum.StructureBlock:
            this.dp.Mode = ModeEnum.dCIRCLE;
            break;
          case LayerEnum.Outline:
          case LayerEnum.Location2:
          case LayerEnum.SlabArea:
          case LayerEnum.Floor1:
            this.dp.Mode = ModeEnum.dPolygon;
            break;
          // SlabBlock deletes in polygon mode regardless of m_Mode, while Add uses aCircle for the
          // rectangle mode.
          case LayerEnum.SlabBlock:
            this.dp.Mode = ModeEnum.dPolygon;
            break;
          case LayerEnum.Text0:
          case LayerEnum.Text1:
            this.dp.Mode = ModeEnum.dMULTI_PARA;
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// ctmLinear item for start-and-end entry. Wall and line-footing modes set aAnchorBolt, the
    /// mode Add uses for anchor bolts, and open their form with an empty LineObject template.
    /// Lintel returns at once, and any other mode does nothing.
    /// </summary>
    private void ctmStartAndEnd_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.m_Mode == frmDesigner.SelectedModeEnum.Wall)
        {
          this.dp.Mode = ModeEnum.aAnchorBolt;
          if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
          {
            if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
              this.m_FormWall = new frmWall(this.m_Fd, this);
            this.m_FormWall.Owner = this;
            this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
            // Hidden update button marks the form as supplying attributes for a new wall, as in
            // the Add command.
            this.m_FormWall.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.Wall1.ToString();
            this.m_FormWall.Object = lineObject;
            this.CloseForms(this.m_FormWall);
            this.m_FormWall.Show();
          }
          else
          {
            if (this.m_FormWall4Go == null || this.m_FormWall4Go.IsDisposed)
              this.m_FormWall4Go = new frmWall4Go(this.m_Fd, this);
            this.m_FormWall4Go.Owner = this;
            this.m_FormWall4Go.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
            this.m_FormWall4Go.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.Wall1.ToString();
            this.m_FormWall4Go.Object = lineObject;
            this.CloseForms(this.m_FormWall4Go);
            this.m_FormWall4Go.Show();
          }
        }
        else
        {
          if (this.m_Mode == frmDesigner.SelectedModeEnum.Lintel)
            return;
          if (this.m_Mode == frmDesigner.SelectedModeEnum.LineFooting)
          {
            this.dp.Mode = ModeEnum.aAnchorBolt;
            if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
              this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
            this.m_FormFooting.Owner = this;
            this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
            // The footing form takes its template through LObject, not the Object property the
            // other forms use.
            this.m_FormFooting.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.LineFooting.ToString();
            // Template type and shape follow the global Footing.FootingType. "べた基礎" gives shape
            // BetaL; any other value gives "布基礎" with shape NunoTi.
            if (Footing.FootingType == "べた基礎")
            {
              lineObject.Info.Set("Type", "べた基礎");
              lineObject.Info.Set("Shape", FootingShapeEnum.BetaL.ToString());
            }
            else
            {
              lineObject.Info.Set("Type", "布基礎");
              lineObject.Info.Set("Shape", FootingShapeEnum.NunoTi.ToString());
            }
            this.m_FormFooting.LObject = lineObject;
            this.CloseForms(this.m_FormFooting);
            this.m_FormFooting.Show();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// ctmLinear item for start-and-length entry. It mirrors the start-and-end handler but uses
    /// aLINE_LENGTH.
    /// </summary>
    private void ctmStartAndLength_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.m_Mode == frmDesigner.SelectedModeEnum.Wall)
        {
          this.dp.Mode = ModeEnum.aLINE_LENGTH;
          if (this.m_Fd.Structure != "ｽﾊﾟﾝ表使用")
          {
            if (this.m_FormWall == null || this.m_FormWall.IsDisposed)
              this.m_FormWall = new frmWall(this.m_Fd, this);
            this.m_FormWall.Owner = this;
            this.m_FormWall.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall.Width, this.dp.Top));
            this.m_FormWall.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.Wall1.ToString();
            this.m_FormWall.Object = lineObject;
            this.CloseForms(this.m_FormWall);
            this.m_FormWall.Show();
          }
          else
          {
            if (this.m_FormWall4Go == null || this.m_FormWall4Go.IsDisposed)
              this.m_FormWall4Go = new frmWall4Go(this.m_Fd, this);
            this.m_FormWall4Go.Owner = this;
            this.m_FormWall4Go.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormWall4Go.Width, this.dp.Top));
            this.m_FormWall4Go.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.Wall1.ToString();
            this.m_FormWall4Go.Object = lineObject;
            this.CloseForms(this.m_FormWall4Go);
            this.m_FormWall4Go.Show();
          }
        }
        else
        {
          if (this.m_Mode == frmDesigner.SelectedModeEnum.Lintel)
            return;
          if (this.m_Mode == frmDesigner.SelectedModeEnum.LineFooting)
          {
            this.dp.Mode = ModeEnum.aLINE_LENGTH;
            if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
              this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
            this.m_FormFooting.Owner = this;
            this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
            this.m_FormFooting.HideUpdateButton = true;
            LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
            lineObject.Layer = LayerEnum.LineFooting.ToString();
            // Unlike the start-and-end handler, the footing template here is always "べた基礎" with
            // shape BetaI, whatever Footing.FootingType holds.
            lineObject.Info.Set("Type", "べた基礎");
            lineObject.Info.Set("Shape", FootingShapeEnum.BetaI.ToString());
            this.m_FormFooting.LObject = lineObject;
            this.CloseForms(this.m_FormFooting);
            this.m_FormFooting.Show();
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// ctmLinear polygon item, acting only in line-footing mode. It draws in polygon mode but still
    /// hands the footing form a two-point LineObject template typed "べた基礎" with shape BetaL.
    /// </summary>
    private void ctmPolygon_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.m_Mode != frmDesigner.SelectedModeEnum.LineFooting)
          return;
        this.dp.Mode = ModeEnum.aPolygon;
        if (this.m_FormFooting == null || this.m_FormFooting.IsDisposed)
          this.m_FormFooting = new frmFooting(this.m_Fd, this.m_Fg, this);
        this.m_FormFooting.Owner = this;
        this.m_FormFooting.Location = this.PointToScreen(new Point(this.dp.Left + this.dp.Width - this.m_FormFooting.Width, this.dp.Top));
        this.m_FormFooting.HideUpdateButton = true;
        LineObject lineObject = new LineObject(PointF.Empty, PointF.Empty);
        lineObject.Layer = LayerEnum.LineFooting.ToString();
        lineObject.Info.Set("Type", "べた基礎");
        lineObject.Info.Set("Shape", FootingShapeEnum.BetaL.ToString());
        this.m_FormFooting.LObject = lineObject;
        this.CloseForms(this.m_FormFooting);
        this.m_FormFooting.Show();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// ctmMove item that sets m_Command to PMove, replacing the Move set by btnMove_Click. Columns
    /// use bPOINT_P and line objects bLINE_P. In any other mode neither the command nor dp.Mode
    /// changes. Exceptions are not caught here.
    /// </summary>
    private void ctmPMove_Click(object sender, EventArgs e)
    {
      switch (this.m_Mode)
      {
        case frmDesigner.SelectedModeEnum.Column:
          this.m_Command = frmDesigner.SelectedCommandEnum.PMove;
          this.dp.Mode = ModeEnum.bPOINT_P;
          break;
        case frmDesigner.SelectedModeEnum.LineFooting:
        case frmDesigner.SelectedModeEnum.Wall:
        case frmDesigner.SelectedModeEnum.Lintel:
          this.m_Command = frmDesigner.SelectedCommandEnum.PMove;
          this.dp.Mode = ModeEnum.bLINE_P;
          break;
      }
    }

    /// <summary>
    /// ctmMove item keeping the plain Move command. Point objects use bPOINT and line objects
    /// bLINE2, the same line mode family Delete uses for footings and walls.
    /// </summary>
    private void ctmNMove_Click(object sender, EventArgs e)
    {
      switch (this.m_Mode)
      {
        case frmDesigner.SelectedModeEnum.VentHole:
        case frmDesigner.SelectedModeEnum.AnchorBolt:
        case frmDesigner.SelectedModeEnum.Column:
          this.m_Command = frmDesigner.SelectedCommandEnum.Move;
          this.dp.Mode = ModeEnum.bPOINT;
          break;
        case frmDesigner.SelectedModeEnum.LineFooting:
        case frmDesigner.SelectedModeEnum.Wall:
        case frmDesigner.SelectedModeEnum.Lintel:
          this.m_Command = frmDesigner.SelectedCommandEnum.Move;
          this.dp.Mode = ModeEnum.bLINE2;
          break;
      }
    }

    /// <summary>
    /// ctmCopy counterpart of ctmPMove_Click: PCopy with cPOINT_P for columns and cLINE_P for line
    /// objects. Other modes leave m_Command as Copy and dp.Mode unchanged.
    /// </summary>
    private void ctmPCopy_Click(object sender, EventArgs e)
    {
      switch (this.m_Mode)
      {
        case frmDesigner.SelectedModeEnum.Column:
          this.m_Command = frmDesigner.SelectedCommandEnum.PCopy;
          this.dp.Mode = ModeEnum.cPOINT_P;
          break;
        case frmDesigner.SelectedModeEnum.LineFooting:
        case frmDesigner.SelectedModeEnum.Wall:
        case frmDesigner.SelectedModeEnum.Lintel:
          this.m_Command = frmDesigner.SelectedCommandEnum.PCopy;
          this.dp.Mode = ModeEnum.cLINE_P;
          break;
      }
    }

    /// <summary>
    /// ctmCopy item for a plain copy: cPOINT for vent holes, anchor bolts and columns, cLINE2 for
    /// footing, wall and lintel lines.
    /// </summary>
    private void ctmNCopy_Click(object sender, EventArgs e)
    {
      switch (this.m_Mode)
      {
        case frmDesigner.SelectedModeEnum.VentHole:
        case frmDesigner.SelectedModeEnum.AnchorBolt:
        case frmDesigner.SelectedModeEnum.Column:
          this.m_Command = frmDesigner.SelectedCommandEnum.Copy;
          this.dp.Mode = ModeEnum.cPOINT;
          break;
        case frmDesigner.SelectedModeEnum.LineFooting:
        case frmDesigner.SelectedModeEnum.Wall:
        case frmDesigner.SelectedModeEnum.Lintel:
          this.m_Command = frmDesigner.SelectedCommandEnum.Copy;
          this.dp.Mode = ModeEnum.cLINE2;
          break;
      }
    }
  }
}
