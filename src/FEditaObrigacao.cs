/*
 * Edits, in place, the Obrigacao handed to the constructor. Each wrapper property forwards to one
 * field of that entity and raises a change notification, including for derived visibility flags,
 * so bound controls show or hide sections as the user edits. view_Load sets the year limits, fills
 * the lists, binds the controls, sets the unbound partner radio buttons and only then attaches
 * handlers that must not fire during binding. Saving validates, sends the entity to the service,
 * copies back its Id and adds a new type to the local cache. The grid handlers keep each
 * ClienteObrigacao's State in step with its tick and edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Constants;
using Domain.entity;
using Facilities.Caches;
using Facilities.classes;
using GRBase.components;
using GRBase.generico;
using Infra.Service;
using Infra.Type;
using Presentation.Infra.Context;
using WebserviceClients.Services;

#pragma warning disable OP101, OP103

namespace CydaLor
{
	public partial class FEditaObrigacao : GenericFormModal
	{
		/// <summary>
		/// InitializeComponent must run first so the designer fields exist. The entity is kept as
		/// given and edited directly by the setters. isModoConsulta only takes effect in view_Load.
		/// </summary>
		public FEditaObrigacao(Obrigacao obrigacao, bool isModoConsulta)
		{
			this.InitializeComponent();

			this.Obrigacao = obrigacao;

			this.IsModoConsulta = isModoConsulta;
		}

		/// <summary>
		/// Every wrapper property reads and writes this entity. After a save, only its Id is
		/// changed here.
		/// </summary>
		private Obrigacao Obrigacao { get; }

		/// <summary>
		/// Each setter here and below returns early on an unchanged value. Otherwise a binding's
		/// write would raise PropertyChanged again for a value the control already shows.
		/// </summary>
		public Boolean Ativo
        {
			get => this.Obrigacao.Ativo;
            set
			{
				if (this.Ativo == value)
				{
					return;
				}

				this.Obrigacao.Ativo = value;

				this.NotifyPropertyChanged(nameof(this.Ativo));
			}
		}

		/// <summary>
		/// The ordinal comparison makes a change of letter case count as a new value.
		/// </summary>
		public String Tipo
		{
			get => this.Obrigacao.Tipo;
			set
			{
				if (String.Equals(this.Tipo, value, StringComparison.Ordinal))
				{
					return;
				}

				this.Obrigacao.Tipo = value;

				this.NotifyPropertyChanged(nameof(this.Tipo));
			}
		}

		/// <summary>
		/// The two visibility names are raised as well as Recorrente, so panelRecorrencia and
		/// panelClientes appear as soon as Recorrente is checked.
		/// </summary>
		public Boolean Recorrente
		{
			get => this.Obrigacao.Recorrente;
			set
			{
				if (this.Recorrente == value)
				{
					return;
				}

				this.Obrigacao.Recorrente = value;

				this.NotifyPropertyChanged(nameof(this.IsRecorrenciaVisivel));

				this.NotifyPropertyChanged(nameof(this.IsClientesVisiveis));

				this.NotifyPropertyChanged(nameof(this.Recorrente));
			}
		}

		/// <summary>
		/// Five derived flags depend on this value, so each is raised. Example: choosing "Diária"
		/// shows the Saturday and Sunday boxes and the criterion label. A periodicity in the
		/// monthly-increment list shows Dia útil and Dia fixo instead.
		/// </summary>
		public String Periodicidade
		{
			get => this.Obrigacao.Periodicidade;
			set
			{
				if (String.Equals(this.Periodicidade, value, StringComparison.Ordinal))
				{
					return;
				}

				this.Obrigacao.Periodicidade = value;

				this.NotifyPropertyChanged(nameof(this.IsDiaUtilVisivel));

				this.NotifyPropertyChanged(nameof(this.IsIncluirSabadosVisivel));

				this.NotifyPropertyChanged(nameof(this.IsDiaFixoVisivel));

				this.NotifyPropertyChanged(nameof(this.IsIncluirDomingosVisivel));

				this.NotifyPropertyChanged(nameof(this.IsCriterioVisivel));

				this.NotifyPropertyChanged(nameof(this.Periodicidade));
			}
		}

		/// <summary>
		/// IsTratamentoVisivel is the negation of DiaUtil, so checking Dia fixo shows the
		/// Antecipar/Adiar choice.
		/// </summary>
		public Boolean DiaUtil
		{
			get => this.Obrigacao.DiaUtil;
			set
			{
				if (this.DiaUtil == value)
				{
					return;
				}

				this.Obrigacao.DiaUtil = value;

				this.NotifyPropertyChanged(nameof(this.IsTratamentoVisivel));

				this.NotifyPropertyChanged(nameof(this.DiaUtil));
			}
		}

		public Boolean IsIncluirSabados
        {
			get => this.Obrigacao.IsIncluirSabados;
            set
			{
				if (this.IsIncluirSabados == value)
				{
					return;
				}

				this.Obrigacao.IsIncluirSabados = value;

				this.NotifyPropertyChanged(nameof(this.IsIncluirSabados));
			}
		}

		public Boolean IsIncluirDomingos
        {
			get => this.Obrigacao.IsIncluirDomingos;
            set
			{
				if (this.IsIncluirDomingos == value)
				{
					return;
				}

				this.Obrigacao.IsIncluirDomingos = value;

				this.NotifyPropertyChanged(nameof(this.IsIncluirDomingos));
			}
		}

		public Int32 DiaInicialObrigacao
        {
			get => this.Obrigacao.Dia;
            set
			{
				if (this.DiaInicialObrigacao == value)
				{
					return;
				}

				this.Obrigacao.Dia = value;

				this.NotifyPropertyChanged(nameof(this.DiaInicialObrigacao));
			}
		}

		public Int32 MesInicialObrigacao
		{
			get => this.Obrigacao.MesInicial;
			set
			{
				if (this.MesInicialObrigacao == value)
				{
					return;
				}

				this.Obrigacao.MesInicial = value;

				this.NotifyPropertyChanged(nameof(this.MesInicialObrigacao));
			}
		}

		/// <summary>
		/// Bound to tbAnoInicial, whose limits view_Load sets to ten years either side of today.
		/// </summary>
		public Int32 AnoInicialObrigacao
        {
			get => this.Obrigacao.AnoInicial;
            set
			{
				if (this.AnoInicialObrigacao == value)
				{
					return;
				}

				this.Obrigacao.AnoInicial = value;

				this.NotifyPropertyChanged(nameof(this.AnoInicialObrigacao));
			}
		}

		public Boolean AnteciparDiasNaoUteis
		{
			get => this.Obrigacao.AnteciparDiasNaoUteis;
			set
			{
				if (this.AnteciparDiasNaoUteis == value)
				{
					return;
				}

				this.Obrigacao.AnteciparDiasNaoUteis = value;

				this.NotifyPropertyChanged(nameof(this.AnteciparDiasNaoUteis));
			}
		}

		public Boolean DocumentoObrigatorio
		{
			get => this.Obrigacao.DocumentoObrigatorio;
			set
			{
				if (this.DocumentoObrigatorio == value)
				{
					return;
				}

				this.Obrigacao.DocumentoObrigatorio = value;

				this.NotifyPropertyChanged(nameof(this.DocumentoObrigatorio));
			}
		}

		public Boolean AvisarCliente
        {
			get => this.Obrigacao.AvisarCliente;
            set
			{
				if (this.AvisarCliente == value)
				{
					return;
				}

				this.Obrigacao.AvisarCliente = value;

				this.NotifyPropertyChanged(nameof(this.AvisarCliente));
			}
		}

		public Boolean AvisarUsuario
		{
			get => this.Obrigacao.AvisarUsuario;
			set
			{
				if (this.AvisarUsuario == value)
				{
					return;
				}

				this.Obrigacao.AvisarUsuario = value;

				this.NotifyPropertyChanged(nameof(this.AvisarUsuario));
			}
		}

		/// <summary>
		/// Bound to the Text of a NumericTextBox with formatting on, so the text is converted to
		/// Int32. valida accepts 0 to 90.
		/// </summary>
		public Int32 DiasPrimeiroAviso
        {
			get => this.Obrigacao.DiasPrimeiroAviso;
            set
			{
				if (this.DiasPrimeiroAviso == value)
				{
					return;
				}

				this.Obrigacao.DiasPrimeiroAviso = value;

				this.NotifyPropertyChanged(nameof(this.DiasPrimeiroAviso));
			}
		}

		/// <summary>
		/// valida rejects negatives. When above zero, it also rejects a value above
		/// DiasPrimeiroAviso.
		/// </summary>
		public Int32 DiasSegundoAviso
		{
			get => this.Obrigacao.DiasSegundoAviso;
			set
			{
				if (this.DiasSegundoAviso == value)
				{
					return;
				}

				this.Obrigacao.DiasSegundoAviso = value;

				this.NotifyPropertyChanged(nameof(this.DiasSegundoAviso));
			}
		}

		public Boolean AvisarClienteAposVencimento
		{
			get => this.Obrigacao.AvisarClienteAposVencimento;
			set
			{
				if (this.AvisarClienteAposVencimento == value)
				{
					return;
				}

				this.Obrigacao.AvisarClienteAposVencimento = value;

				this.NotifyPropertyChanged(nameof(this.AvisarClienteAposVencimento));
			}
		}

		public Boolean AvisarUsuarioAposVencimento
		{
			get => this.Obrigacao.AvisarUsuarioAposVencimento;
			set
			{
				if (this.AvisarUsuarioAposVencimento == value)
				{
					return;
				}

				this.Obrigacao.AvisarUsuarioAposVencimento = value;

				this.NotifyPropertyChanged(nameof(this.AvisarUsuarioAposVencimento));
			}
		}

		public String Observacao
        {
			get => this.Obrigacao.Observacao;
            set
			{
				if (String.Equals(this.Obrigacao.Observacao, value, StringComparison.Ordinal))
				{
					return;
				}

				this.Obrigacao.Observacao = value;

				this.NotifyPropertyChanged(nameof(this.Observacao));
			}
		}

		/// <summary>
		/// No other name is raised here. The effects on pnPrazo and the grid columns come from
		/// ckPrazoPorCliente_CheckedChanged.
		/// </summary>
		public Boolean PrazoPorCliente
        {
			get => this.Obrigacao.PrazoPorCliente;
            set
			{
				if (this.PrazoPorCliente == value)
				{
					return;
				}

				this.Obrigacao.PrazoPorCliente = value;

				this.NotifyPropertyChanged(nameof(this.PrazoPorCliente));
			}
		}

		public Boolean IsModoConsulta { get; }

		/// <summary>
		/// IsDiaFixoVisivel uses the same test, so the two radio buttons always appear together.
		/// </summary>
		public Boolean IsDiaUtilVisivel => Constants.Constants.PeriodicidadeDeObrigacao.PeriodicidadesDeIncrementoMensal.Contains(this.Obrigacao.Periodicidade);

		public Boolean IsDiaFixoVisivel => Constants.Constants.PeriodicidadeDeObrigacao.PeriodicidadesDeIncrementoMensal.Contains(this.Obrigacao.Periodicidade);

		/// <summary>
		/// Exact string match, so the weekend options show only for that one periodicity.
		/// </summary>
		public Boolean IsIncluirSabadosVisivel => this.Obrigacao.Periodicidade == "Diária";

		public Boolean IsIncluirDomingosVisivel => this.Obrigacao.Periodicidade == "Diária";

		/// <summary>
		/// With the flags above, this is true exactly when the periodicity is in the
		/// monthly-increment list or is "Diária".
		/// </summary>
		public Boolean IsCriterioVisivel => this.IsDiaUtilVisivel || this.IsDiaFixoVisivel || this.IsIncluirSabadosVisivel || this.IsIncluirDomingosVisivel;

		public Boolean IsTratamentoVisivel => !this.Obrigacao.DiaUtil;

		public Boolean IsRecorrenciaVisivel => this.Obrigacao.Recorrente;

		public Boolean IsClientesVisiveis => this.Obrigacao.Recorrente;

		/// <summary>
		/// Runs before AtribuiDataBindings so the SelectedItem binding on cbPeriodicidade can find
		/// the stored periodicity among the items. The grid is pointed at the entity's own
		/// ClienteObrigacoes list, replacing the designer's typed binding source.
		/// </summary>
		public override void AtribuiDataSources()
		{
			// cbTipo is not a drop-down list, so the user may type a type that is absent here.
			// btSalvar_Click adds such a type to the cache.
			this.cbTipo.Items.AddRange(CacheLocal.TiposDeObrigacoes.ToArray());

			this.cbPeriodicidade.Items.AddRange(Constants.Constants.PeriodicidadeDeObrigacao.Periodicidades.ToArray());

			this.gridClientes.DataSource = this.Obrigacao.ClienteObrigacoes;
		}

		/// <summary>
		/// Most bindings target the wrapper properties rather than the entity, so their setters can
		/// raise the dependent names. OnPropertyChanged mode writes on every change instead of on
		/// validation. Only one radio button of each pair is bound; view_Load sets the other.
		/// </summary>
		public override void AtribuiDataBindings()
		{
			this.chAtivo.DataBindings.Add("Checked", this, nameof(this.Ativo), true, DataSourceUpdateMode.OnPropertyChanged);

			// Default update mode, so Tipo is written when focus leaves the combo, not per
			// keystroke.
			this.cbTipo.DataBindings.Add(nameof(ComboBox.Text), this, nameof(this.Tipo));

			this.rbRecorrente.DataBindings.Add(nameof(RadioButton.Checked), this, nameof(this.Recorrente), true, DataSourceUpdateMode.OnPropertyChanged);

			// Bound straight to the entity, so Nome has no wrapper and raises nothing through the
			// form.
			this.tbNome.DataBindings.Add(nameof(TextBox.Text), this.Obrigacao, nameof(this.Obrigacao.Nome), true, DataSourceUpdateMode.OnPropertyChanged);

			this.cbPeriodicidade.DataBindings.Add(nameof(ComboBox.SelectedItem), this, nameof(this.Periodicidade), true, DataSourceUpdateMode.OnPropertyChanged);

			this.rbDiaUtil.DataBindings.Add(nameof(RadioButton.Checked), this, nameof(this.DiaUtil), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckIncluirSabados.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.IsIncluirSabados), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckIncluirDomingos.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.IsIncluirDomingos), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbDia.DataBindings.Add(nameof(NumericUpDown.Value), this, nameof(this.DiaInicialObrigacao), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbMesInicial.DataBindings.Add(nameof(NumericUpDown.Value), this, nameof(this.MesInicialObrigacao), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbAnoInicial.DataBindings.Add(nameof(NumericUpDown.Value), this, nameof(this.AnoInicialObrigacao), true, DataSourceUpdateMode.OnPropertyChanged);

			this.rbAntecipar.DataBindings.Add(nameof(RadioButton.Checked), this, nameof(this.AnteciparDiasNaoUteis), true, DataSourceUpdateMode.OnPropertyChanged);

			this.rbObrigatorio.DataBindings.Add(nameof(RadioButton.Checked), this, nameof(this.DocumentoObrigatorio), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckAvisarCliente.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.AvisarCliente), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckAvisarUsuario.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.AvisarUsuario), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbDiasPrimeiroAviso.DataBindings.Add(nameof(TextBox.Text), this, nameof(this.DiasPrimeiroAviso), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbDiasSegundoAviso.DataBindings.Add(nameof(TextBox.Text), this, nameof(this.DiasSegundoAviso), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckAvisarClienteAposVencimento.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.AvisarClienteAposVencimento), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckAvisarUsuarioAposVencimento.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.AvisarUsuarioAposVencimento), true, DataSourceUpdateMode.OnPropertyChanged);

			this.tbObservacoes.DataBindings.Add(nameof(TextBox.Text), this, nameof(this.Observacao), true, DataSourceUpdateMode.OnPropertyChanged);

			this.ckPrazoPorCliente.DataBindings.Add(nameof(CheckBox.Checked), this, nameof(this.PrazoPorCliente), true, DataSourceUpdateMode.OnPropertyChanged);

			// These Visible bindings read the derived flags. They refresh when the setters above
			// raise the matching names.
			this.rbDiaUtil.DataBindings.Add(nameof(RadioButton.Visible), this, nameof(this.IsDiaUtilVisivel));

			this.rbDiaFixo.DataBindings.Add(nameof(RadioButton.Visible), this, nameof(this.IsDiaFixoVisivel));

			this.ckIncluirSabados.DataBindings.Add(nameof(CheckBox.Visible), this, nameof(this.IsIncluirSabadosVisivel));

			this.ckIncluirDomingos.DataBindings.Add(nameof(CheckBox.Visible), this, nameof(this.IsIncluirDomingosVisivel));

			this.lbCriterio.DataBindings.Add(nameof(Label.Visible), this, nameof(this.IsCriterioVisivel));

			this.panelTratamento.DataBindings.Add(nameof(Panel.Visible), this, nameof(this.IsTratamentoVisivel));

			this.panelRecorrencia.DataBindings.Add(nameof(Panel.Visible), this, nameof(this.IsRecorrenciaVisivel), true);

			this.panelClientes.DataBindings.Add(nameof(Panel.Visible), this, nameof(this.IsClientesVisiveis), true);
		}

		/// <summary>
		/// Collects every failed rule into one text and throws once, so the user sees all problems
		/// together. btSalvar_Click's catch shows it. Example: an empty name plus DiasPrimeiroAviso
		/// of 100 gives two lines.
		/// </summary>
		private void valida()
		{
			StringBuilder builder = new StringBuilder();

			if (String.IsNullOrEmpty(this.Obrigacao.Nome))
            {
				builder.AppendLine("Nome da obrigação não informado!");
			}

			if (String.IsNullOrEmpty(this.Obrigacao.Tipo))
			{
				builder.AppendLine("Tipo de obrigação não informado!");
			}

			if (this.Obrigacao.DiasPrimeiroAviso < 0 || this.Obrigacao.DiasPrimeiroAviso > 90)
			{
				builder.AppendLine("Número de dias para o primeiro aviso fora da faixa permitida (0 a 90 dias)!");
			}

			if (this.Obrigacao.DiasSegundoAviso < 0)
			{
				builder.AppendLine("Número de dias para o segundo aviso inferior a zero!");
			}

			// Example: first 10, second 15 fails; first 10, second 0 passes because zero skips the
			// comparison.
			if (this.Obrigacao.DiasSegundoAviso > 0 && this.Obrigacao.DiasSegundoAviso > this.Obrigacao.DiasPrimeiroAviso)
			{
				builder.AppendLine("Número de dias para o segundo aviso superior ao número de dias para o primeiro aviso!");
			}

			// Per-client rules apply only with per-client deadlines, and only to ticked rows.
			if (this.Obrigacao.PrazoPorCliente)
			{
				// A null Dia, month or year makes the lifted comparisons below false. Such rows
				// are therefore reported only by this message, not by the range messages too.
				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && (co.Dia == null || co.MesInicial == null || co.AnoInicial == null)))
                {
					builder.AppendLine("Dia e/ou mês e/ou ano inicial não informado para todos os clientes selecionados!");
				}

				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && (co.Dia < 1 || co.Dia > 30)))
                {
					builder.AppendLine("Dia fora da faixa permitida (1 a 30) para um ou mais clientes!");
				}

				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && (co.MesInicial < 1 || co.MesInicial > 12)))
                {
					builder.AppendLine("Mês inicial fora da faixa permitida (1 a 12) para um ou mais clientes!");
				}

				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && (co.AnoInicial < 2000 || co.AnoInicial > 2100)))
                {	
					builder.AppendLine("Ano inicial fora da faixa permitida (2000 a 2100) para um ou mais clientes!");
				}

				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && (co.Email == null || co.Email.Trim().Length == 0)))
                {
					builder.AppendLine("E-mail não informado para um ou mais clientes!");
				}

				// Empty addresses are reported above and skipped here, so one row does not give
				// both messages. An address of only spaces is not empty, so it also reaches
				// ValidadorDeEmail.
				if (this.Obrigacao.ClienteObrigacoes.Any(co => co.Selecionado && !String.IsNullOrEmpty(co.Email) && !ValidadorDeEmail.Valida(co.Email)))
                {
					builder.AppendLine("E-mail fora do padrão para um ou mais clientes!");
				}
			}

			if (builder.Length > 0)
			{
				throw new Exception(builder.ToString());
			}
		}

		/// <summary>
		/// The order matters: limits, then lists, then bindings, then the partner radio buttons,
		/// then handlers.
		/// </summary>
		private void view_Load(Object sender, EventArgs e)
		{
			try
			{
				// A NumericUpDown's default maximum is 100. Widening the range before binding lets
				// the stored year be pushed in unclamped. For a year Y the range is Y-10 to Y+10.
				this.tbAnoInicial.Minimum = DateTime.Today.AddYears(-10).Year;

				this.tbAnoInicial.Maximum = DateTime.Today.AddYears(10).Year;

				this.AtribuiDataSources();

				this.AtribuiDataBindings();

				// Only the first button of each pair is bound. Checking its partner when the bound
				// value is false shows the right choice, because buttons in one container uncheck
				// each other.
				this.rbSimples.Checked = !this.Obrigacao.Recorrente;

				this.rbDiaFixo.Checked = !this.Obrigacao.DiaUtil;

				this.rbAdiar.Checked = !this.Obrigacao.AnteciparDiasNaoUteis;

				this.rbNaoObrigatorio.Checked = !this.Obrigacao.DocumentoObrigatorio;

				// Mirrors what ckPrazoPorCliente_CheckedChanged does, for the stored value.
				this.pnPrazo.Enabled = !this.Obrigacao.PrazoPorCliente;

				this.gridClientes.Columns["Dia"].Visible = this.Obrigacao.PrazoPorCliente;

				this.gridClientes.Columns["MesInicial"].Visible = this.Obrigacao.PrazoPorCliente;

				this.gridClientes.Columns["AnoInicial"].Visible = this.Obrigacao.PrazoPorCliente;

				// Attached after binding so that setting the box from the stored value does not
				// run the handler. The handler would clear every client's month and year.
				this.ckPrazoPorCliente.CheckedChanged += this.ckPrazoPorCliente_CheckedChanged;

				// Mono raises no SelectionChangeCommitted for a periodicity chosen with the arrow
				// keys, so the choice is also written whenever the selected index changes.
				this.cbPeriodicidade.SelectedIndexChanged += this.cbPeriodicidade_SelectionChangeCommitted;
				
				// In consult mode, the grid is also made read-only, and the cancel button becomes
				// a visible "Fechar" that closes the dialog.
				if (this.IsModoConsulta)
				{
					this.AplicaModoConsulta(this);

					this.gridClientes.ReadOnly = true;

					this.btCancelar.Visible = true;

					this.btCancelar.Text = "Fechar";
				}
			}
			catch (Exception exception)
			{
				// Any failure while loading is shown to the user. The finally block restores the
				// cursor either way.
				this.showMessage(exception);
			}
			finally
			{
				this.showDefaultCursor();
			}
		}

		/// <summary>
		/// valida runs before the wait cursor and the service call, so an invalid form never
		/// reaches the service. Any exception is shown and DialogResult stays unset, so the dialog
		/// stays open for correction.
		/// </summary>
		private void btSalvar_Click(Object sender, EventArgs e)
		{
			try
			{
				this.valida();

				this.showWaitCursor();

				Obrigacao savedObligation = Servicos2.SalvaObrigacao(Login.SessionId, this.Obrigacao);

				// Only the Id is taken from the returned object. A new obligation's Id goes from
				// unsaved to its stored value.
				this.Obrigacao.Id = savedObligation.Id;

				// A newly typed type is added and the cache re-sorted, so later forms list it in
				// order.
				if (!CacheLocal.TiposDeObrigacoes.Contains(this.Obrigacao.Tipo))
				{
					CacheLocal.TiposDeObrigacoes.Add(this.Obrigacao.Tipo);

					CacheLocal.TiposDeObrigacoes = CacheLocal.TiposDeObrigacoes.OrderBy(t => t).ToList();
				}

				this.showDefaultCursor();

				this.DialogResult = DialogResult.OK;
			}
			catch (Exception exception)
			{
				this.showMessage(exception);
			}
			finally
			{
				this.showDefaultCursor();
			}
		}

		/// <summary>
		/// Rebinds the grid to a new BindingList. When checked, the list holds the rows ticked at
		/// that moment; rows unticked afterwards stay shown until the box is toggled. The items are
		/// the entity's own objects, so edits still reach it.
		/// </summary>
		private void ckMostrarMarcados_CheckedChanged(Object sender, EventArgs e)
		{
			this.gridClientes.DataSource = this.ckMostrarMarcados.Checked
										   ? new BindingList<ClienteObrigacao>(this.Obrigacao.ClienteObrigacoes.Where(co => co.Selecionado).ToList())
										   : new BindingList<ClienteObrigacao>(this.Obrigacao.ClienteObrigacoes);
		}

		/// <summary>
		/// Handles clicks on the tick column, column 0. Selecionado still holds its value from
		/// before the click, because the cell's new tick is not yet pushed to the row. So true
		/// means the row is being unticked. Example: ticking a row with Id 5 gives Updated; with Id
		/// 0 it gives Inserted.
		/// </summary>
		private void gridClientes_CellClick(Object sender, DataGridViewCellEventArgs e)
		{
			if (this.IsModoConsulta)
			{
				return;
			}

			if (e.ColumnIndex != 0)
			{
				return;
			}

			// Header clicks come with a row index of -1.
			if (e.RowIndex < 0)
			{
				return;
			}

			ClienteObrigacao clienteObrigacao = this.gridClientes.Rows[e.RowIndex].DataBoundItem as ClienteObrigacao;

			if (clienteObrigacao.Selecionado)
			{
				// An unticked row loses its month and year but keeps Dia.
				clienteObrigacao.MesInicial = default;

				clienteObrigacao.AnoInicial = default;

				clienteObrigacao.State = State.Deleted;
			}
			else
			{
				clienteObrigacao.State = clienteObrigacao.Id > 0 ? State.Updated : State.Inserted;
			}

			this.gridClientes.Refresh();
		}

		/// <summary>
		/// A cleared NumericUpDown shows empty text while its Value is unchanged. Writing Value
		/// back restores the display. The same holds for the two handlers below.
		/// </summary>
		private void tbAnoInicial_Leave(Object sender, EventArgs e)
		{
			if (this.tbAnoInicial.Text == "")
			{
				this.tbAnoInicial.Text = this.tbAnoInicial.Value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void tbMesInicial_Leave(Object sender, EventArgs e)
		{
			if (this.tbMesInicial.Text == "")
			{
				this.tbMesInicial.Text = this.tbMesInicial.Value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void tbDia_Leave(Object sender, EventArgs e)
		{
			if (this.tbDia.Text == "")
			{
				this.tbDia.Text = this.tbDia.Value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private void cbMarcaClientes_CheckedChanged(Object sender, EventArgs e)
		{
			// Marking all flags every row Updated if it already has an Id, otherwise Inserted, as
			// a click on one row does; unmarking all flags every row Deleted. The cell being edited
			// is ended first, or it would write its old tick back over its row later.
			this.gridClientes.EndEdit();

			// Walks the entity's full list, so rows hidden by "Mostrar apenas clientes marcados"
			// change too.
			foreach (ClienteObrigacao item in this.Obrigacao.ClienteObrigacoes)
			{
				item.Selecionado = this.cbMarcaClientes.Checked;

				item.State = this.cbMarcaClientes.Checked ? (item.Id > 0 ? State.Updated : State.Inserted) : State.Deleted;
			}

			this.gridClientes.Refresh();
		}

		/// <summary>
		/// Ticking disables the shared Dia, month and year controls. It also clears every client's
		/// month and year, so valida then requires them per ticked client. Unticking keeps the
		/// per-client values but hides their columns.
		/// </summary>
		private void ckPrazoPorCliente_CheckedChanged(Object sender, EventArgs e)
		{
			this.pnPrazo.Enabled = !this.ckPrazoPorCliente.Checked;

			if (this.ckPrazoPorCliente.Checked)
			{
				foreach (ClienteObrigacao co in this.Obrigacao.ClienteObrigacoes)
				{
					co.MesInicial = default;

					co.AnoInicial = default;
				}

				this.gridClientes.Refresh();
			}

			this.gridClientes.Columns["Dia"].Visible = this.ckPrazoPorCliente.Checked;

			this.gridClientes.Columns["MesInicial"].Visible = this.ckPrazoPorCliente.Checked;

			this.gridClientes.Columns["AnoInicial"].Visible = this.ckPrazoPorCliente.Checked;
		}

		/// <summary>
		/// Columns 0 to 2 are the tick, name and CPF/CNPJ; the tick is handled in CellClick. An
		/// edit to Email, Dia, month or year marks a saved row Updated. An unsaved row keeps its
		/// State, such as Inserted. These indexes follow the designer's column order.
		/// </summary>
		private void gridClientes_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex <= 2)
			{
				return;
			}

			ClienteObrigacao clienteObrigacao = this.gridClientes.Rows[e.RowIndex].DataBoundItem as ClienteObrigacao;

			clienteObrigacao.State = clienteObrigacao.Id > 0 ? State.Updated : clienteObrigacao.State;
		}

		/// <summary>
		/// A bad entry, such as letters in the Dia column, gets a message instead of the grid's
		/// default exception.
		/// </summary>
		private void gridClientes_DataError(Object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show(this, "Valor incorreto.", Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);

			e.ThrowException = false;
		}

		/// <summary>
		/// Pushes the selection into Periodicidade at once, and its setter raises the visibility
		/// names. view_Load also hooks this to SelectedIndexChanged. When both events fire for one
		/// choice, the setter's equality check makes the second write do nothing.
		/// </summary>
		private void cbPeriodicidade_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			this.cbPeriodicidade.DataBindings[nameof(ComboBox.SelectedItem)].WriteValue();
		}
	}
}
