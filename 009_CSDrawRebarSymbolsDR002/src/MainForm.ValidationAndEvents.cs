using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;

namespace CS_Draw_Rebar_Symbols_DR002
{
    public partial class MainForm : ApplicationFormBase
    {
        private bool ValidateDimensionLineSettings() // valider la page Lignes de cote
        {
            // The combo index is cast straight to the enum, so the item order must match the enum
            // values. An empty selection (-1) or an extra item falls back to NO
            // instead of failing.
            if (Enum.IsDefined(typeof(MyDimensionLine.CreateDimensionLinesOptions), (MyDimensionLine.CreateDimensionLinesOptions)textCombo69.SelectedIndex)) symbolOptions.MyDimensionLine.CreateDimensionLines = (MyDimensionLine.CreateDimensionLinesOptions)textCombo69.SelectedIndex; else symbolOptions.MyDimensionLine.CreateDimensionLines = MyDimensionLine.CreateDimensionLinesOptions.NO;
            symbolOptions.MyDimensionLine.DimensionLinesAttributeFile = textCombo68.Text; //Attributs pour les lignes de cote normales
            symbolOptions.MyDimensionLine.AuxiliaryDimensionLinesAttributeFile = settingsCombo1.Text; //Attributs pour les lignes de cote supp.
            double MyDimensionLineAuxDimLinesOffset = GetAttributeValue<double>(settingsTextBox1);
            // The offset may be negative, but only within plus or minus 1e6. Out of range stops
            // the save with a message, and nothing after this point is stored.
            if (MyDimensionLineAuxDimLinesOffset < -1e+06 || MyDimensionLineAuxDimLinesOffset > 1e+06)
            {
                ShowMessageBox(Localization.GetText("MyDimensionLineAuxiliaryDimensionLinesOffsetMessage"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            symbolOptions.MyDimensionLine.AuxiliaryDimensionLinesOffset = MyDimensionLineAuxDimLinesOffset;
            // The attribute files and offset are already stored at this point. The minimum
            // distance is only read and checked when auxiliary lines can be made. For the other
            // two options its text box is neither validated nor saved.
            if (symbolOptions.MyDimensionLine.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.NO || symbolOptions.MyDimensionLine.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_DISTRIBUTION_LINES) return true;
            double MyDimensionLineAuxDimLinesMinDistance = GetAttributeValue<double>(settingsTextBox2);
            // Unlike the offset, the minimum distance may not be negative. Valid values run from 0
            // to 1e6 inclusive.
            if (MyDimensionLineAuxDimLinesMinDistance < 0 || MyDimensionLineAuxDimLinesMinDistance > 1e+06)
            {
                ShowMessageBox(Localization.GetText("MyDimensionLineAuxiliaryDimensionLinesMinimumDistanceMessage"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            symbolOptions.MyDimensionLine.AuxiliaryDimensionLinesMinimumDistance = MyDimensionLineAuxDimLinesMinDistance;
            return true;
        }

        private bool ValidateSymbolSettings() // valider la page Global
        {
            // The combo's first entry lines up with enum value 1, so the index is shifted by one
            // before the lookup. Index 0 maps to value 1, and an empty selection (-1) maps to 0.
            // Any value that is not defined falls back to REBARS_AND_MESHES.
            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)(applyOptionsComboBox.SelectedIndex + 1))) symbolOptions.ApplyToObjects = (MyBaseObject.ApplyToObjectsOptions)(applyOptionsComboBox.SelectedIndex + 1); //Appliquer à
            else symbolOptions.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.REBARS_AND_MESHES;
            if (Enum.IsDefined(typeof(MySymbol.SymbolCreateOptionsEnum), (MySymbol.SymbolCreateOptionsEnum)settingsCombo2.SelectedIndex)) symbolOptions.SymbolCreateOptions = (MySymbol.SymbolCreateOptionsEnum)settingsCombo2.SelectedIndex; //Créer symb. et/ou forme réelle
            else symbolOptions.SymbolCreateOptions = MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape;
            if (settingsCombo3.SelectedIndex == 0) symbolOptions.DeleteSymbols = true; else symbolOptions.DeleteSymbols = false; //Suppr. symboles
            if (settingsCombo6.SelectedIndex == 0) symbolOptions.DeleteDimensionLines = true; else symbolOptions.DeleteDimensionLines = false; //Suppr.lignes cotes
            if (settingsCombo4.SelectedIndex == 0) symbolOptions.DeleteGeometryLines = true; else symbolOptions.DeleteGeometryLines = false; //Suppr.traits obj.
            if (Enum.IsDefined(typeof(MySymbol.SymbolDependsOnEnum), (MySymbol.SymbolDependsOnEnum)textCombo17.SelectedIndex)) symbolOptions.SymbolDependsOn = (MySymbol.SymbolDependsOnEnum)textCombo17.SelectedIndex; else symbolOptions.SymbolDependsOn = MySymbol.SymbolDependsOnEnum.Class; //dépend de la classe/du layer
            // Stays false for any SymbolDependsOn value other than Class or Layer, so such a value
            // makes the whole page invalid.
            bool ValidateSettings = false;
            if (symbolOptions.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Class) ValidateSettings = SaveSymbolSettings(); //si la classe a été sélectionnée, lancer la validation de la page des classes sinon
            else if (symbolOptions.SymbolDependsOn == MySymbol.SymbolDependsOnEnum.Layer) ValidateSettings = SaveExtendedSymbolSettings(); //lancer la validation de la page des layers
            if (!ValidateSettings) return false; //si la validation n'est pas validée, quitter.
            // Runs only after the class or layer page has passed. A failure there returns first,
            // and the dimension-line options are then not updated.
            if (!ValidateDimensionLineSettings()) return false; //valider la page Lignes de cote
            return true;
        }

        private bool ValidateAssociativeNoteSettings() // valider la page Note
        {
            if (settingsCombo5.SelectedIndex == 0) associativeNoteOptions.DeleteAssociativeNotes = true; else associativeNoteOptions.DeleteAssociativeNotes = false; //Suppr.notes assoc.
            // This combo has no shift, unlike the Global page. Index 0 maps directly to enum value
            // 0. An undefined value, including -1 for no selection, falls back to NOTHING, which
            // then skips all further note validation.
            if (Enum.IsDefined(typeof(MyBaseObject.ApplyToObjectsOptions), (MyBaseObject.ApplyToObjectsOptions)bulkOptionsComboBox.SelectedIndex)) associativeNoteOptions.ApplyToObjects = (MyBaseObject.ApplyToObjectsOptions)bulkOptionsComboBox.SelectedIndex; //Appliquer à
            else associativeNoteOptions.ApplyToObjects = MyBaseObject.ApplyToObjectsOptions.NOTHING;
            // With NOTHING selected, the class text, positions and configurations are left exactly
            // as they were, and the page counts as valid.
            if (associativeNoteOptions.ApplyToObjects == MyBaseObject.ApplyToObjectsOptions.NOTHING) return true;
            bool Classs = true; //Variable booléenne qui stocke valid
            // All four AddRebarClassesFromText calls run even after one has failed, because &=
            // does not short-circuit. Every box is therefore processed before the single message
            // is shown. The second argument is the slot index 0 to 3, which does not follow the
            // order of the text-box names.
            Classs &= AddRebarClassesFromText(dimensionTextBox1.Text, 0, associativeNoteOptions.RebarClasses); //valider toutes les classes
            Classs &= AddRebarClassesFromText(dimensionTextBox4.Text, 1, associativeNoteOptions.RebarClasses);
            Classs &= AddRebarClassesFromText(dimensionTextBox3.Text, 2, associativeNoteOptions.RebarClasses);
            Classs &= AddRebarClassesFromText(dimensionTextBox2.Text, 3, associativeNoteOptions.RebarClasses);
            if (!Classs) //Si erreurs de classes, MsgBox
            {
                ShowMessageBox(Localization.GetText("ClassesMessage"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }
            // Array order is slot order: slot i takes position i of both the start and end arrays
            // and the configurations below. Reordering these combos moves settings between slots.
            int[] StartingPoint = new[] { dimensionCombo8.SelectedIndex, dimensionCombo7.SelectedIndex, dimensionCombo6.SelectedIndex, dimensionCombo5.SelectedIndex };
            int i;
            // An index that is not an enum member, such as -1 for no selection, is stored as
            // NOTHING rather than rejected.
            for (i = 0; i < StartingPoint.Length; i++)
                if (Enum.IsDefined(typeof(MyAssociativeNote.NotePosition), (MyAssociativeNote.NotePosition)StartingPoint[i])) associativeNoteOptions.NoteStartPositions[i] = (MyAssociativeNote.NotePosition)StartingPoint[i]; else associativeNoteOptions.NoteStartPositions[i] = MyAssociativeNote.NotePosition.NOTHING; // point de départ
            int[] EndingPoint = new[] { noteCombo4.SelectedIndex, noteCombo3.SelectedIndex, noteCombo2.SelectedIndex, noteCombo1.SelectedIndex };
            for (i = 0; i < EndingPoint.Length; i++)
                if (Enum.IsDefined(typeof(MyAssociativeNote.NotePosition), (MyAssociativeNote.NotePosition)EndingPoint[i])) associativeNoteOptions.NoteEndPositions[i] = (MyAssociativeNote.NotePosition)EndingPoint[i]; else associativeNoteOptions.NoteEndPositions[i] = MyAssociativeNote.NotePosition.NOTHING; // point final
            associativeNoteOptions.NoteStartConfigurations[0] = comboTextA.Text; //Configuration de départ
            associativeNoteOptions.NoteStartConfigurations[1] = comboTextC.Text;
            associativeNoteOptions.NoteStartConfigurations[2] = comboTextF.Text;
            associativeNoteOptions.NoteStartConfigurations[3] = comboTextG.Text;
            associativeNoteOptions.NoteEndConfigurations[0] = comboTextB.Text; //Configuration de fin
            associativeNoteOptions.NoteEndConfigurations[1] = comboTextD.Text;
            associativeNoteOptions.NoteEndConfigurations[2] = comboTextE.Text;
            associativeNoteOptions.NoteEndConfigurations[3] = comboTextH.Text;
            return true;
        }

        private void SetSymbolControlsEnabled(bool MyValue) //méthode qui active/désactive les paramètres des symboles
        {
            positionCombo4.Enabled = MyValue;
            positionCombo3.Enabled = MyValue;
            positionCombo2.Enabled = MyValue;
            positionCombo1.Enabled = MyValue;
            layerCombo.Enabled = MyValue;
            symbolLibraryCombo.Enabled = MyValue;
            symbolColorCombo.Enabled = MyValue;
            symbolSizeCombo.Enabled = MyValue;
            spacingCombo4.Enabled = MyValue;
            spacingCombo3.Enabled = MyValue;
            spacingCombo2.Enabled = MyValue;
            spacingCombo1.Enabled = MyValue;
            textBox11.Enabled = MyValue;
            textBox10.Enabled = MyValue;
            textBox9.Enabled = MyValue;
            textBox12.Enabled = MyValue;
            symbolStyleCombo.Enabled = MyValue;
            lineTypeCombo.Enabled = MyValue;
            rotationCombo.Enabled = MyValue;
            symbolTypeCombo.Enabled = MyValue;
            offsetCombo4.Enabled = MyValue;
            offsetCombo3.Enabled = MyValue;
            offsetCombo2.Enabled = MyValue;
            offsetCombo1.Enabled = MyValue;
            textCombo8.Enabled = MyValue;
            textCombo7.Enabled = MyValue;
            textCombo6.Enabled = MyValue;
            textCombo5.Enabled = MyValue;
            textCombo33.Enabled = MyValue;
            textCombo32.Enabled = MyValue;
            textCombo31.Enabled = MyValue;
            textCombo30.Enabled = MyValue;
            textCombo16.Enabled = MyValue;
            textCombo14.Enabled = MyValue;
            textCombo12.Enabled = MyValue;
            textCombo10.Enabled = MyValue;
            textCombo41.Enabled = MyValue;
            textCombo39.Enabled = MyValue;
            textCombo37.Enabled = MyValue;
            textCombo35.Enabled = MyValue;
            noteCombo12.Enabled = MyValue;
            noteCombo11.Enabled = MyValue;
            noteCombo10.Enabled = MyValue;
            noteCombo9.Enabled = MyValue;
            textCombo25.Enabled = MyValue;
            textCombo24.Enabled = MyValue;
            textCombo23.Enabled = MyValue;
            textCombo22.Enabled = MyValue;
            textBox20.Enabled = MyValue;
            textBox19.Enabled = MyValue;
            textBox18.Enabled = MyValue;
            textBox17.Enabled = MyValue;
            textBox16.Enabled = MyValue;
            textBox15.Enabled = MyValue;
            textBox14.Enabled = MyValue;
            textBox13.Enabled = MyValue;
            textCombo15.Enabled = MyValue;
            textCombo13.Enabled = MyValue;
            textCombo11.Enabled = MyValue;
            textCombo9.Enabled = MyValue;
            textCombo40.Enabled = MyValue;
            textCombo38.Enabled = MyValue;
            textCombo36.Enabled = MyValue;
            textCombo34.Enabled = MyValue;
            textCombo4.Enabled = MyValue;
            textCombo3.Enabled = MyValue;
            textCombo2.Enabled = MyValue;
            textCombo1.Enabled = MyValue;
            textCombo29.Enabled = MyValue;
            textCombo28.Enabled = MyValue;
            textCombo27.Enabled = MyValue;
            textCombo26.Enabled = MyValue;
        }

        private void SetRealShapeControlsEnabled(bool MyValue) //méthode qui active/désactive les paramètres de la forme réelle
        {
            dimensionCombo2.Enabled = MyValue;
            dimensionCombo1.Enabled = MyValue;
            dimensionCombo4.Enabled = MyValue;
            dimensionCombo3.Enabled = MyValue;
            noteCombo8.Enabled = MyValue;
            noteCombo7.Enabled = MyValue;
            noteCombo6.Enabled = MyValue;
            noteCombo5.Enabled = MyValue;
            textCombo21.Enabled = MyValue;
            textCombo20.Enabled = MyValue;
            textCombo19.Enabled = MyValue;
            textCombo18.Enabled = MyValue;
        }

        private void SetRebarClassControlsEnabled(bool MyValue) //méthode qui active/désactive les paramètres des classes d'armatures
        {
            textCombo45.Enabled = MyValue;
            textCombo44.Enabled = MyValue;
            textCombo43.Enabled = MyValue;
            textCombo42.Enabled = MyValue;
            textCombo55.Enabled = MyValue;
            textCombo54.Enabled = MyValue;
            textCombo53.Enabled = MyValue;
            textCombo52.Enabled = MyValue;
            textCombo51.Enabled = MyValue;
            textCombo50.Enabled = MyValue;
            textCombo57.Enabled = MyValue;
            textCombo56.Enabled = MyValue;
        }

        private void SetNotePositionControlsEnabled(bool MyValue) //méthode qui active/désactive les paramètres de position des notes
        {
            textCombo49.Enabled = MyValue;
            textCombo48.Enabled = MyValue;
            textCombo47.Enabled = MyValue;
            textCombo46.Enabled = MyValue;
            textCombo65.Enabled = MyValue;
            textCombo64.Enabled = MyValue;
            textCombo63.Enabled = MyValue;
            textCombo62.Enabled = MyValue;
            textCombo61.Enabled = MyValue;
            textCombo60.Enabled = MyValue;
            textCombo59.Enabled = MyValue;
            textCombo58.Enabled = MyValue;
        }

        private void SetNoteConfigurationControlsEnabled(bool MyValue) //méthode qui active/désactive les paramètres de configuration des notes
        {
            dimensionTextBox1.Enabled = MyValue;
            dimensionTextBox4.Enabled = MyValue;
            dimensionTextBox3.Enabled = MyValue;
            dimensionTextBox2.Enabled = MyValue;
            comboTextA.Enabled = MyValue;
            comboTextC.Enabled = MyValue;
            comboTextF.Enabled = MyValue;
            comboTextG.Enabled = MyValue;
            dimensionCombo8.Enabled = MyValue;
            dimensionCombo7.Enabled = MyValue;
            dimensionCombo6.Enabled = MyValue;
            dimensionCombo5.Enabled = MyValue;
            noteCombo4.Enabled = MyValue;
            noteCombo3.Enabled = MyValue;
            noteCombo2.Enabled = MyValue;
            noteCombo1.Enabled = MyValue;
            comboTextB.Enabled = MyValue;
            comboTextD.Enabled = MyValue;
            comboTextE.Enabled = MyValue;
            comboTextH.Enabled = MyValue;
        }

        private void DrawImageItem(DrawItemEventArgs MyEv, ImageList MyImageList) //méthode qui permet de créer une liste de combobox d' image
        {
            const int MyMin = 0; //variable minimun
            int MyAugment = MyEv.Index; //variable de l'indice
            int MaxItems = MyImageList.Images.Count; //variable de la liste des images
            int Index = MyEv.Index; //variable d'indice
            // Index is -1 when the combo has no item to draw, and it must also be within the image
            // list, otherwise Images[] would throw. An out-of-range item is left blank.
            if (Index < MyMin) return; //si la variable d'indice est inférieur à la variable minimum
            if (MyAugment >= MaxItems) return; //si la variable de l'indice est supérieur à la variable de la liste des images
            Bitmap MyMyBitmap = (Bitmap)MyImageList.Images[MyEv.Index]; //variable qui stocke la liste d' images
            // The closed edit box and disabled items get the image plus, when focused, the focus
            // frame. Items in the open list get the image plus a one-pixel frame in the back
            // colour.
            if ((MyEv.State & DrawItemState.Disabled) == DrawItemState.Disabled || (MyEv.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit) //si la liste est désactivé / si la liste est modifiable
            {
                MyEv.Graphics.DrawImageUnscaled(MyMyBitmap, MyEv.Bounds);
                if ((MyEv.State & DrawItemState.Focus) == DrawItemState.Focus) MyEv.DrawFocusRectangle(); //si la liste possède le focus, dessiner le cadre de focus
            }
            else
            {
                MyEv.Graphics.DrawImageUnscaled(MyMyBitmap, MyEv.Bounds);
                // Width and Height minus 1 keep the frame inside Bounds. DrawRectangle covers
                // Width+1 by Height+1 pixels, so a 100x20 item is outlined from x to x+99.
                MyEv.Graphics.DrawRectangle(new Pen(MyEv.BackColor), MyEv.Bounds.X, MyEv.Bounds.Y, MyEv.Bounds.Width - 1, MyEv.Bounds.Height - 1);
            }
        }

        private void DrawColorItem(object sender, DrawItemEventArgs e) //méthode qui permet de créer une liste de combobox de couleur
        {
            const int MyMin = 0; //variable minimun
            int MyAugment = e.Index; //variable de l'indice
            // The upper limit comes from lineTypeOptions, while the fill colour is read from
            // penColors by the same index.
            int MaxItems = lineTypeOptions.Length;
            int Index = e.Index; //variable d'indice
            Rectangle colourRect = new Rectangle();
            if (Index < MyMin) return; //si la variable d'indice est inférieur à la variable minimum
            if (MyAugment >= MaxItems) return;
            // The swatch is inset 5 pixels from the left and centred vertically. Example:
            // Bounds.Y=40, height 20, separator height 10 gives Y = 40 + (20-10)/2 = 45, using
            // integer division.
            colourRect.X = e.Bounds.X + 5; //récupérer les coordonnées x des bordures et rajouter 5 pixels, sur x
            colourRect.Y = e.Bounds.Y + ((e.Bounds.Height - separatorSize.Height) / 2); //récupérer les coordonnées y des bordures, fixer le rectangle au centre, sur y
            colourRect.Size = separatorSize; //récupérer la taille du rectangle
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit) //si la liste est désactivé / si la liste est modifiable
            {
                e.Graphics.FillRectangle(new SolidBrush(penColors[e.Index]), colourRect);
                // Item 0 gets a dotted black frame around its swatch, drawn in both branches,
                // which marks it apart from the other colours.
                if (e.Index == 0) //si l'emplacement d' indice est 0
                {
                    //cadre en pointillé pour le 1er élément
                    Pen MyBlackFocusBounds = new Pen(Color.Black, 1);
                    MyBlackFocusBounds.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    // Dash pattern {1,3} means 1 unit drawn, then a gap of 3, in pen widths. With
                    // width 1 this gives a sparse dotted line.
                    MyBlackFocusBounds.DashPattern = new float[] { 1, 3 };
                    // The corners sit one pixel left of and above the swatch, and at Right/Bottom.
                    // The dotted frame therefore lies just outside the filled area instead of over
                    // it.
                    Point[] rectanglePoints = new[] { new Point(colourRect.Left - 1, colourRect.Top - 1), new Point(colourRect.Right, colourRect.Top - 1), new Point(colourRect.Right, colourRect.Bottom), new Point(colourRect.Left - 1, colourRect.Bottom) };
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[0], rectanglePoints[1]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[1], rectanglePoints[2]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[2], rectanglePoints[3]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[3], rectanglePoints[0]);
                }
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) e.DrawFocusRectangle(); //si la liste possède le focus, dessiner le cadre de focus
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(penColors[e.Index]), colourRect);
                e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                if (e.Index == 0) //si l'emplacement d' indice est 0
                {
                    //cadre en pointillé pour le 1er élément
                    Pen MyBlackFocusBounds = new Pen(Color.Black, 1);
                    MyBlackFocusBounds.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    MyBlackFocusBounds.DashPattern = new float[] { 1, 3 };
                    Point[] rectanglePoints = new[] { new Point(colourRect.Left - 1, colourRect.Top - 1), new Point(colourRect.Right, colourRect.Top - 1), new Point(colourRect.Right, colourRect.Bottom), new Point(colourRect.Left - 1, colourRect.Bottom) };
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[0], rectanglePoints[1]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[1], rectanglePoints[2]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[2], rectanglePoints[3]);
                    e.Graphics.DrawLine(MyBlackFocusBounds, rectanglePoints[3], rectanglePoints[0]);
                }
            }
        }

        /// <summary>
        /// Each icon combo draws from its own image list, so the item order must match the order of
        /// the images in that list.
        /// </summary>
        private void DrawPartIconItem(object sender, DrawItemEventArgs e) { DrawImageItem(e, imageList2); }

        private void DrawViewIconItem(object sender, DrawItemEventArgs e) { DrawImageItem(e, imageList3); }

        private void DrawDrawingIconItem(object sender, DrawItemEventArgs e) { DrawImageItem(e, imageList4); }

        private void DrawRebarIconItem(object sender, DrawItemEventArgs e) { DrawImageItem(e, imageList5); }

        private void DrawOptionIconItem(object sender, DrawItemEventArgs e) { DrawImageItem(e, imageList1); }

        private void OnIntegerKeyPress(object sender, KeyPressEventArgs e) //méthode qui n'accepte que les chiffres, le retour arrière et l'espace
        {
            // Backspace (8) and space (32) are allowed through so that text can be edited. Every
            // other non-digit key is swallowed by setting Handled.
            bool IsNumeric = char.IsDigit(e.KeyChar); //variable qui vérifie si la valeur insérée est numérique
            // Permettre un chiffre numérique, 8 pour un retour en arrière, 32 pour une insertion d'espace
            if (IsNumeric || e.KeyChar == 8 || e.KeyChar == 32)
            { }
            else
            {
                e.Handled = true; //refus des caractères autres que numérique
            }
        }

        private void OnDigitsKeyPress(object sender, KeyPressEventArgs e) //méthode qui force l'interdiction d'insérer des caractères autre que numérique
        {
            // Only digits and backspace are allowed. No space, sign or decimal point.
            bool IsNumeric = char.IsDigit(e.KeyChar); //variable qui vérifie si la valeur insérée est numérique
            // Permettre un chiffre numérique, 8 pour un retour en arrière
            if (IsNumeric || e.KeyChar == 8)
            { }
            else
            {
                e.Handled = true; //refus des caractères autres que numérique
            }
        }

        private void OnDecimalPointKeyPress(object sender, KeyPressEventArgs e) //méthode qui force l'interdiction d'insérer des caractères autre que numérique et qui permet d'insérer un point
        {
            bool IsNumeric = char.IsDigit(e.KeyChar); //variable qui vérifie si la valeur insérée est numérique
            // Permettre un chiffre numérique, 8 pour un retour en arrière, . pour insérer un point
            if (IsNumeric || e.KeyChar == 8 || e.KeyChar == 46)
            { }
            else
            {
                e.Handled = true; //refus des caractères autres que numérique
            }
        }

        private void OnSignedDecimalKeyPress(object sender, KeyPressEventArgs e) //méthode qui force l'interdiction d'insérer des caractères autre que numérique et qui permet d'insérer un point et un trait d'union
        {
            bool IsNumeric = char.IsDigit(e.KeyChar); //variable qui vérifie si la valeur insérée est numérique
            // Permettre un chiffre numérique, 8 pour un retour en arrière, . pour insérer un point, - pour une valeur négative
            if (IsNumeric || e.KeyChar == 8 || e.KeyChar == 46 || e.KeyChar == 45)
            { }
            else
            {
                e.Handled = true; //refus des caractères autres que numérique
            }
        }

        private void OnDecimalKeyPress(object sender, KeyPressEventArgs e) //méthode qui force l'interdiction d'insérer des caractères autre que numérique et qui permet d'insérer un point
        {
            bool IsNumeric = char.IsDigit(e.KeyChar); //variable qui vérifie si la valeur insérée est numérique
            // Permettre un chiffre numérique, 8 pour un retour en arrière, . pour insérer un point
            if (IsNumeric || e.KeyChar == 8 || e.KeyChar == 46)
            { }
            else
            {
                e.Handled = true; //refus des caractères autres que numérique
            }
        }

        private void OnSelectedPartsClick(object sender, EventArgs e) //exécuter sur les pièces sélectionnées
        {
            ExecuteButtonAction(MainForm.ButtonClickedOptions.SELECTED_PARTS);
        }

        private void OnSelectedViewsClick(object sender, EventArgs e) //exécuter sur les vues sélectionnées
        {
            ExecuteButtonAction(MainForm.ButtonClickedOptions.SELECTED_VIEWS);
        }

        private void OnSelectedDrawingsClick(object sender, EventArgs e) //exécuter sur les plans sélectionnés
        {
            ExecuteButtonAction(MainForm.ButtonClickedOptions.SELECTED_DRAWINGS);
        }

        private void OnSelectedRebarsClick(object sender, EventArgs e) //exécuter sur les armatures sélectionnées
        {
            ExecuteButtonAction(MainForm.ButtonClickedOptions.SELECTED_REBARS);
        }

        private void OnExitClick(object sender, System.EventArgs e) //méthode qui permet de quitter la boite de dialogue
        {
            // This ends the whole application, not just this form.
            System.Windows.Forms.Application.Exit(); //quitter la boite de dialogue
        }

        private void OnFormLoad(object sender, EventArgs e) //chargement de la boite de dialogue
        {
            ConfigureHelp();
            // The exit handler is registered when the form loads, so the tool shuts down when
            // Tekla Structures exits instead of being left running without a model connection.
            modelEvents = new Tekla.Structures.Model.Events(); //évènements de Tekla Structures
            modelEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(ExitApplicationSafely); //quitter l'application lorsque Tekla Structures se ferme
            modelEvents.Register();
        }

        private void ResetTabSelection(object sender, EventArgs e) //méthode qui sélectionne chaque page, de la dernière à la première
        {
            // Walks from the last tab down to 0, so every page is selected once and the dialog
            // ends with the first tab shown.
            for (int i = mainTabControl.TabPages.Count - 1; i >= 0; i--) mainTabControl.SelectedIndex = i;
        }

        private void AdjustLayoutForSelection(object sender, EventArgs e) //méthode qui affiche le panel correspondant et redimensionne la boite de dialogue
        {
            // Only indices 0 and 1 change the layout. For any other value the panels and size stay
            // as they were, but the screen repositioning below still runs.
            if (textCombo17.SelectedIndex == 0)  //si la première sélection est effectuée dans la liste
            {
                // Both panels are hidden before the resize and only the chosen one is shown
                // afterwards. This way only one panel is visible at the new height.
                notePanel.Hide(); //cacher les paramètres du panel
                dimensionPanel.Hide(); //cacher les paramètres du panel
                // Minimum, size and maximum are all set to the same height, so the user can resize
                // the width but not the height. Minimum comes first so that the new Size is not
                // clamped by an older limit.
                this.MinimumSize = new Size(Size.Width, 533); //on redimensionne la taille de la boite de dialogue
                this.Size = new Size(Size.Width, 533);
                this.MaximumSize = new Size(Size.Width, 533);
                notePanel.Show(); //afficher les paramètres du panel
            }
            else if (textCombo17.SelectedIndex == 1) //si la deuxième sélection est effectuée dans la liste
            {
                notePanel.Hide(); //cacher les paramètres du panel
                dimensionPanel.Hide(); //cacher les paramètres du panel
                this.MinimumSize = new Size(Size.Width, 743); //on redimensionne la taille de la boite de dialogue
                this.Size = new Size(Size.Width, 743);
                this.MaximumSize = new Size(Size.Width, 743);
                dimensionPanel.Show(); //afficher les paramètres du panel
            }
            Screen MyScreenObject = Screen.FromControl(this); //créer un objet pour l'écran de l'ordinateur
            System.Drawing.Rectangle MyScreenDesktopSize = MyScreenObject.WorkingArea; //récupérer la zone de travail de l'écran
            Rectangle MyCurrentBounds = this.DesktopBounds; //récupérer les bordures de la boite de dialogue
            // A positive value is the number of pixels that hang below the working area. Example:
            // dialog bottom 1100 and working-area bottom 1040 give 60.
            int MyPixelsHiddenBottom = MyCurrentBounds.Bottom - MyScreenDesktopSize.Bottom; //récupérer en bas, les pixels de la boite de dialogue caché par rapport aux bordures
            int MyTopLocation = MyCurrentBounds.Top - MyScreenDesktopSize.Top; //récupérer en haut, la localisation des bordures par rapport aux bordures de l'écran de l'ordinateur
            if (MyPixelsHiddenBottom > 0 && MyTopLocation > 0) //si la boite de dialogue dépasse en bas et qu'il reste de la place en haut
            {
                int MyScreenDesktopOffsetSize; //créer une variable qui récupère le résultat des calculs
                // The dialog is moved up by the hidden amount when there is room above. Example:
                // top gap 100 with 60 hidden moves it to 40. Otherwise it is pinned to the working
                // area's top Y. Because the first result is relative to the working-area top, it
                // is exact only when that top is 0.
                if (MyTopLocation - MyPixelsHiddenBottom > 0) MyScreenDesktopOffsetSize = MyTopLocation - MyPixelsHiddenBottom; else MyScreenDesktopOffsetSize = MyScreenDesktopSize.Y;
                this.SetDesktopLocation(MyCurrentBounds.X, MyScreenDesktopOffsetSize); //changer la localisation de la boite de dialogue avec le résultat des calculs
            }
        }

        private void UpdateDimensionControlStates(object sender, EventArgs e) //méthode qui active ou désactive les paramètres des lignes de cote
        {
            // Everything is disabled first, and each option then re-enables only what it uses.
            // Indices 0 and any not listed leave all four controls off.
            textCombo68.Enabled = false; //on inactive les combobox
            settingsCombo1.Enabled = false;
            settingsTextBox1.Enabled = false;//on inactive les paramètres des lignes de cotes
            settingsTextBox2.Enabled = false;
            // Index 1 enables only the normal attribute file. Indices 2 and 3 enable the normal
            // and auxiliary settings. Indices 4 and 5 enable the auxiliary settings only.
            if (textCombo69.SelectedIndex == 1)
            {
                textCombo68.Enabled = true;
            }
            else if (textCombo69.SelectedIndex == 2 || textCombo69.SelectedIndex == 3)
            {
                textCombo68.Enabled = true;
                settingsCombo1.Enabled = true;
                settingsTextBox1.Enabled = true;
                settingsTextBox2.Enabled = true;
            }
            else if (textCombo69.SelectedIndex == 4 || textCombo69.SelectedIndex == 5)
            {
                settingsCombo1.Enabled = true;
                settingsTextBox1.Enabled = true;
                settingsTextBox2.Enabled = true;
            }
        }

        private void OnSymbolCreateOptionChanged(object sender, EventArgs e) //méthode qui active ou désactive les paramètres en fonction de l'option sélectionnée
        {
            // An undefined index, including -1, leaves the enabled state of every control
            // unchanged.
            bool IsValid = Enum.IsDefined(typeof(MySymbol.SymbolCreateOptionsEnum), (MySymbol.SymbolCreateOptionsEnum)settingsCombo2.SelectedIndex); //vérifier si l'élément sélectionné est une valeur de l'enum "MySymbol.SymbolCreateOptionsEnum"
            int MyGlobalCreateSelection = settingsCombo2.SelectedIndex;
            if (IsValid) // si IsValid est True
            {
                switch ((MySymbol.SymbolCreateOptionsEnum)MyGlobalCreateSelection)
                {
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_NoRealShape: //si rien n'est sélectionné
                        SetSymbolControlsEnabled(false);
                        SetRealShapeControlsEnabled(false);
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape: //si seulement symbole
                        SetSymbolControlsEnabled(true);
                        SetRealShapeControlsEnabled(true);
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape: //si seulement forme réelle
                        SetSymbolControlsEnabled(false);
                        SetRealShapeControlsEnabled(true);
                        break;
                    case MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape: //si les deux sont sélectionnés
                        SetSymbolControlsEnabled(true);
                        SetRealShapeControlsEnabled(true);
                        break;
                }
            }
        }
    }
}
