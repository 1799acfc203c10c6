/*
 * Modal dialog that edits one scheduled entry through ObrigacaoAgendadaViewModel, which receives
 * this form as its IView along with the DTO. The constructor lays out the fields as label and
 * control rows in a two-column table. On Load, the lists and bindings are attached and the combos
 * are set from the view model. Only after that are the selection handlers attached, so later
 * choices copy the id, the name and related fields back. Salvar validates the controls and calls
 * the view model's Salva, which can close the dialog through Fecha.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CydaLor.Interfaces;
using CydaLor.ViewModels;
using DataTransfer.DTO;
using Domain.entity;
using GRBase.generico;
using Presentation.Infra.Context;

namespace IxsaVan.cadastro.Views
{
    /// <summary>
    /// Edits one scheduled entry through ObrigacaoAgendadaViewModel; Salvar calls Salva, which closes
    /// the dialog with OK once the service has saved it.
    /// </summary>
    public class ObrigacaoAgendadaView : GenericFormModal, IView
    {
        /// <summary>
        /// Kept so that a chosen obligation's DocumentoObrigatorio can be written straight into the
        /// DTO that the view model also holds.
        /// </summary>
        private readonly ObrigacaoAgendadaDTO obrigacaoAgendada;
        private readonly ObrigacaoAgendadaViewModel viewModel;
        private readonly TextBox tbData = new TextBox { Width = 90 };
        /// <summary>
        /// Every combo is a 360-wide DropDownList, so the user can only pick listed items.
        /// </summary>
        private readonly ComboBox cbObrigacao = criaCombo();
        private readonly ComboBox cbCliente = criaCombo();
        private readonly ComboBox cbUsuario = criaCombo();
        private readonly ComboBox cbSituacao = criaCombo();
        /// <summary>
        /// Label and text box share the IsNumeroDocumentoVisivel binding, so they show and hide
        /// together.
        /// </summary>
        private readonly Label lbNumeroDocumento = new Label { Text = "Nº documento:", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly TextBox tbNumeroDocumento = new TextBox { Width = 200 };
        private readonly TextBox tbObservacao = new TextBox { Multiline = true, Width = 360, Height = 70, ScrollBars = ScrollBars.Vertical };
        private readonly Button btSalvar = new Button { Text = "&Salvar" };
        /// <summary>
        /// Cancelar closes through its DialogResult with no handler. Salvar has none, so saving
        /// closes the form only through Fecha.
        /// </summary>
        private readonly Button btCancelar = new Button { Text = "&Cancelar", DialogResult = DialogResult.Cancel };

        public ObrigacaoAgendadaView(ObrigacaoAgendadaDTO obrigacaoAgendada, bool modoConsulta)
        {
            this.obrigacaoAgendada = obrigacaoAgendada;
            // Created before the layout, so the view model exists before Load reads it.
            this.viewModel = new ObrigacaoAgendadaViewModel(this, obrigacaoAgendada, modoConsulta);
            this.Text = "Agendamento de obrigação";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Rows are added by adiciona, which grows RowCount by one for each pair.
            var campos = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            adiciona(campos, new Label { Text = "Data:", AutoSize = true, Anchor = AnchorStyles.Left }, this.tbData);
            adiciona(campos, new Label { Text = "Obrigação:", AutoSize = true, Anchor = AnchorStyles.Left }, this.cbObrigacao);
            adiciona(campos, new Label { Text = "Cliente:", AutoSize = true, Anchor = AnchorStyles.Left }, this.cbCliente);
            adiciona(campos, new Label { Text = "Usuário:", AutoSize = true, Anchor = AnchorStyles.Left }, this.cbUsuario);
            adiciona(campos, new Label { Text = "Situação:", AutoSize = true, Anchor = AnchorStyles.Left }, this.cbSituacao);
            adiciona(campos, this.lbNumeroDocumento, this.tbNumeroDocumento);
            adiciona(campos, new Label { Text = "Observação:", AutoSize = true, Anchor = AnchorStyles.Left }, this.tbObservacao);
            var botoes = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right };
            botoes.Controls.AddRange(new Control[] { this.btCancelar, this.btSalvar });
            // The buttons take the value column of a new row below the last field.
            campos.Controls.Add(botoes, 1, campos.RowCount++);
            this.Controls.Add(campos);
            // Enter triggers Salvar and Escape triggers Cancelar.
            this.AcceptButton = this.btSalvar;
            this.CancelButton = this.btCancelar;

            this.btSalvar.Click += this.btSalvar_Click;
            // Lists and bindings wait for Load, once the controls are in the form.
            this.Load += this.view_Load;
        }

        public bool Confirma(string mensagem)
        {
            // True only when the user answers Yes.
            return MessageBox.Show(this, mensagem, Context.NomeDoAplicativo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void Fecha(bool resultado)
        {
            // Setting DialogResult on a modal form closes it: OK for true, Cancel for false.
            this.DialogResult = resultado ? DialogResult.OK : DialogResult.Cancel;
        }

        public override void AtribuiDataSources()
        {
            // Display names come from Nome and every value from Id (see atribui). Situacoes has no
            // value member and is matched by item.
            atribui(this.cbObrigacao, this.viewModel.Obrigacoes, nameof(Obrigacao.Nome));
            atribui(this.cbCliente, this.viewModel.Clientes, nameof(ClienteFornecedorDTO.Nome));
            atribui(this.cbUsuario, this.viewModel.Usuarios, nameof(UsuarioDTO.Nome));
            this.cbSituacao.DataSource = this.viewModel.Situacoes;
        }

        public override void AtribuiDataBindings()
        {
            // Uses the default update mode, so the typed date reaches the view model only on
            // validation; the other two text boxes write on every change.
            this.tbData.DataBindings.Add(nameof(TextBox.Text), this.viewModel, nameof(this.viewModel.DataAgendada));
            this.tbNumeroDocumento.DataBindings.Add(nameof(TextBox.Text), this.viewModel, nameof(this.viewModel.NumeroDocumento), true, DataSourceUpdateMode.OnPropertyChanged);
            this.tbObservacao.DataBindings.Add(nameof(TextBox.Text), this.viewModel, nameof(this.viewModel.Observacao), true, DataSourceUpdateMode.OnPropertyChanged);
            // The Visible binding applies to both the box and its label.
            this.tbNumeroDocumento.DataBindings.Add(nameof(Visible), this.viewModel, nameof(this.viewModel.IsNumeroDocumentoVisivel));
            this.lbNumeroDocumento.DataBindings.Add(nameof(Visible), this.viewModel, nameof(this.viewModel.IsNumeroDocumentoVisivel));
        }

        private void view_Load(object sender, EventArgs e)
        {
            try
            {
                // The data sources must be in place before the selected values below can match any
                // item.
                this.AtribuiDataSources();
                this.AtribuiDataBindings();

                // The combos show the entry's current choice, or none for a new entry.
                this.cbObrigacao.SelectedValue = this.viewModel.IdObrigacao ?? 0;
                this.cbCliente.SelectedValue = this.viewModel.IdCliente;
                this.cbUsuario.SelectedValue = this.viewModel.IdUsuario ?? 0;
                this.cbSituacao.SelectedItem = this.viewModel.Situacao;
                foreach (ComboBox combo in new[] { this.cbObrigacao, this.cbCliente, this.cbUsuario, this.cbSituacao })
                {
                    // Any combo left without a value or visible text is cleared, so it shows no
                    // choice rather than a partial one.
                    if (combo.SelectedValue == null || combo.Text.Length == 0)
                    {
                        combo.SelectedIndex = -1;
                    }
                }

                // Attached only now, so the initial choice does not write back; Mono raises no
                // SelectionChangeCommitted for a choice made with the keyboard.
                this.cbObrigacao.SelectedIndexChanged += this.cbObrigacao_SelectedIndexChanged;
                this.cbCliente.SelectedIndexChanged += this.cbCliente_SelectedIndexChanged;
                this.cbUsuario.SelectedIndexChanged += this.cbUsuario_SelectedIndexChanged;
                // A cleared selection, or an item that is not a string, keeps the previous
                // Situacao.
                this.cbSituacao.SelectedIndexChanged += (s, a) => this.viewModel.Situacao = this.cbSituacao.SelectedItem as string ?? this.viewModel.Situacao;

                // Each combo is editable only when the view model allows that field to change.
                this.cbObrigacao.Enabled = this.viewModel.IsAlteracaoDeObrigacaoPermitida;
                this.cbCliente.Enabled = this.viewModel.IsAlteracaoDeClientePermitida;
                this.cbUsuario.Enabled = this.viewModel.IsAlteracaoDeUsuarioPermitida;

                if (this.viewModel.IsModoConsulta)
                {
                    // The whole form is set to read-only, and Cancelar stays visible as the way
                    // out, relabelled Fechar.
                    this.AplicaModoConsulta(this);
                    this.btCancelar.Visible = true;
                    this.btCancelar.Text = "Fechar";
                }
            }
            catch (Exception exception)
            {
                // A failure while loading is shown, and the form stays open.
                this.showMessage(exception);
            }
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            // Validating writes the date being typed into the view model before saving.
            this.ValidateChildren();
            // Salva decides the outcome; the form closes only if it calls Fecha.
            this.viewModel.Salva();
        }

        private void cbObrigacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection changes nothing in the view model.
            if (!(this.cbObrigacao.SelectedItem is Obrigacao obrigacao))
            {
                return;
            }

            this.viewModel.IdObrigacao = obrigacao.Id;
            this.viewModel.Nome = obrigacao.Nome;
            this.viewModel.TipoDeObrigacao = obrigacao.Tipo;
            // This flag goes into the DTO directly, not through the view model.
            this.obrigacaoAgendada.DocumentoObrigatorio = obrigacao.DocumentoObrigatorio;
        }

        private void cbCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.cbCliente.SelectedItem is ClienteFornecedorDTO cliente))
            {
                return;
            }

            // Copies the id, name and CnpjCpf together so they stay consistent.
            this.viewModel.IdCliente = cliente.Id;
            this.viewModel.NomeDoCliente = cliente.Nome;
            this.viewModel.CnpjCpfDoCliente = cliente.CnpjCpf;
        }

        private void cbUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.cbUsuario.SelectedItem is UsuarioDTO usuario))
            {
                return;
            }

            // Copies the id and name of the chosen user.
            this.viewModel.IdUsuario = usuario.Id;
            this.viewModel.NomeDoUsuario = usuario.Nome;
        }

        private static ComboBox criaCombo()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 360 };
        }

        /// <summary>
        /// Display and value members are set before DataSource, so the combo binds once with both
        /// in place; the value is always the item's Id.
        /// </summary>
        private static void atribui(ComboBox combo, object itens, string texto)
        {
            combo.DisplayMember = texto;
            combo.ValueMember = "Id";
            combo.DataSource = itens;
        }

        /// <summary>
        /// The label goes in column 0 and the control in column 1 of row RowCount, which then
        /// advances. For example, with RowCount 2 the pair lands in row 2 and RowCount becomes 3.
        /// </summary>
        private static void adiciona(TableLayoutPanel campos, Control rotulo, Control controle)
        {
            campos.Controls.Add(rotulo, 0, campos.RowCount);
            campos.Controls.Add(controle, 1, campos.RowCount++);
        }
    }
}
