using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures.Model;
using Tekla.Structures;

namespace CS_Mark_Overlapped_Rebars_ML040
{
  /// <summary>
  /// Geometria da armadura
  /// </summary>
  public class RebarGeometry
  {
    /// <summary>
    /// Three stages of the same bars, one point list per bar. The original points are in the base
    /// plane, the translated points are in the new plane, and the projected points are 2D with Z
    /// always 0.
    /// </summary>
    List<List<Point>> m_OriginalRebarGeometry;
    List<List<Point>> m_TranslatedRebarGeometry;
    List<List<Point>> m_ProjectedRebarGeometry;
    Tekla.Structures.Model.Reinforcement m_Reinforcement;
    Tekla.Structures.Model.Part m_ReinforcementFatherPart;
    LineSegment m_FatherPartCenterline;
    LineSegment m_TranslatedFatherPartCenterline;
    LineSegment m_ProjectedRebarFatherPartCenterline;
    bool m_IsWithHooks;
    CoordinateSystem m_ProjectionCoordSystem;
    CoordinateSystemTypes m_CoordinateSystemTypes;
    HookOrientationTypes m_HookOrientationType;
    List<HookInfo> m_StartHookInfos;
    List<HookInfo> m_EndHookInfos;
    System.Globalization.CultureInfo m_ci;
    /// <summary>
    /// Indexed by (int)CoordinateSystemTypes. Eight slots allow any side value from 0 to 7; a
    /// larger value throws IndexOutOfRangeException.
    /// </summary>
    bool[] m_AreHooksAtCoordSideStart;
    bool[] m_AreHooksAtCoordSideEnd;

    /// <summary>
    /// Inicializa uma nova instância de RebarGeometry
    /// </summary>
    public RebarGeometry()
    {
      // Número de lados da geometria
      int numOfSides = 8;
      m_AreHooksAtCoordSideStart = new bool[numOfSides];
      m_AreHooksAtCoordSideEnd = new bool[numOfSides];

      m_OriginalRebarGeometry = new List<List<Point>>();
      m_TranslatedRebarGeometry = new List<List<Point>>();
      m_ProjectedRebarGeometry = new List<List<Point>>();

      m_FatherPartCenterline = new LineSegment();
      m_TranslatedFatherPartCenterline = new LineSegment();
      m_ProjectedRebarFatherPartCenterline = new LineSegment();

      m_ProjectionCoordSystem = new CoordinateSystem();
      m_IsWithHooks = false;
      m_StartHookInfos = new List<HookInfo>();
      m_EndHookInfos = new List<HookInfo>();
      // Any projection-based work needs a side set and Project() called first; NONE makes
      // ProjectsAPointOnAnPlane return null.
      m_CoordinateSystemTypes = CoordinateSystemTypes.NONE;

      // Indica que todas as armaduras estão com os ganchos em todos os lados em orientação padrão
      m_HookOrientationType = HookOrientationTypes.NONE;

      // Inicializa informações
      Inicialize();
    }

    /// <summary>
    /// Desvio de angulo para geometrias unicas
    /// </summary>
    public static double SINGLE_REBARS_ANGLE_DEVIATION
    {
      // 0.4 degrees converted to radians, about 0.00698.
      get { return (0.4 * pelnovel.Constants.DEG_TO_RAD); }
    }

    /// <summary>
    /// Distância perpendicular de distância de uma armadura em paralelo a outra
    /// </summary>
    public static double SINGLE_REBARS_PARALLEL_DISTANCE
    {
      get { return 0.26; }
    }

    /// <summary>
    /// Define informações sobre os ganchos da armadura
    /// </summary>
    public bool WithHooks
    {
      set { m_IsWithHooks = value; }
    }

    /// <summary>
    /// Obtém/Define o sistema de coordenadas projetado
    /// </summary>
    public Tekla.Structures.Geometry3d.CoordinateSystem ProjectionCoordSystem
    {
      get { return m_ProjectionCoordSystem; }
      set { m_ProjectionCoordSystem = value; }
    }

    /// <summary>
    /// Obtém/Define a armadura pai
    /// </summary>
    public Tekla.Structures.Model.Part ReinforcementFatherPart
    {
      get { return m_ReinforcementFatherPart; }
      set { m_ReinforcementFatherPart = value; }
    }

    /// <summary>
    /// Obtém/Define a armadura real
    /// </summary>
    public Tekla.Structures.Model.Reinforcement Reinforcement
    {
      get { return m_Reinforcement; }
      set { m_Reinforcement = value; }
    }

    /// <summary>
    /// Obtém a geometria original da armadura
    /// </summary>
    public List<List<Point>> OriginalRebarGeometry
    {
      get { return m_OriginalRebarGeometry; }
    }

    /// <summary>
    /// Obtém a lista da geometria da armadura projetada
    /// </summary>
    public List<List<Point>> ProjectedRebarGeometry
    {
      get { return m_ProjectedRebarGeometry; }
    }

    /// <summary>
    /// Obtém a linha de centro da peça pai da armadura traduzida
    /// </summary>
    public LineSegment FatherPartCenterLine
    {
      get { return m_TranslatedFatherPartCenterline; }
    }

    /// <summary>
    /// Obtém a linha de centro da armadura projetada
    /// </summary>
    public LineSegment ProjectedRebarFatherPartCenterLine
    {
      get { return m_ProjectedRebarFatherPartCenterline; }
    }

    /// <summary>
    /// obtenha / define o tipo de sistema de coordenadas da armadura
    /// </summary>
    public CoordinateSystemTypes CoordinateSystemType
    {
      get { return m_CoordinateSystemTypes; }
      set { m_CoordinateSystemTypes = value; }
    }

    /// <summary>
    /// Obtém/Define o tipo da orientação dos ganchos da armadura
    /// </summary>
    public HookOrientationTypes HookOrientationType
    {
      get { return m_HookOrientationType; }
      set { m_HookOrientationType = value; }
    }

    /// <summary>
    /// Limpa informações sobre a projeção da geometria da armadura
    /// </summary>
    public void ClearProjection()
    {
      m_ProjectedRebarGeometry.Clear();
      m_ProjectedRebarFatherPartCenterline = new LineSegment();
      m_CoordinateSystemTypes = CoordinateSystemTypes.NONE;
    }

    /// <summary>
    /// Limpa informações da geometria da armadura
    /// </summary>
    public void Clear()
    {
      // Limpa as geometrias originais
      m_OriginalRebarGeometry.Clear();

      // Limpa as geometrias traduzidas
      m_TranslatedRebarGeometry.Clear();

      // Limpa as geometrias projetadas
      m_ProjectedRebarGeometry.Clear();

      // Limpa informações da linha de centro
      m_FatherPartCenterline = new LineSegment();

      // Limpa informações da linha de centro traduzida
      m_TranslatedFatherPartCenterline = new LineSegment();

      // Limpa informações da linha de centro projetada
      m_ProjectedRebarFatherPartCenterline = new LineSegment();

      // Limpa as informações sobre os ganchos
      m_StartHookInfos.Clear();
      m_EndHookInfos.Clear();

      m_CoordinateSystemTypes = CoordinateSystemTypes.NONE;
    }

    /// <summary>
    /// Inicializa algumas classes internas
    /// </summary>
    void Inicialize()
    {
      // Formata informações enviadas pelo usuário
      m_ci = new System.Globalization.CultureInfo("en-US");
    }

    /// <summary>
    /// Recupera se a armadura está com gancho em um determinado sistema de coordenadas no lado de origem
    /// </summary>
    /// <param name="coordSide">Sistema de coordenadas</param>
    /// <returns>Se a armadura está com gancho em um determinado sistema de coordenadas no lado de origem</returns>
    public bool AreHooksAtStart(CoordinateSystemTypes coordSide)
    {
      bool areHooksAtStart = false;
      if (m_AreHooksAtCoordSideStart != null)
      {
        // No range check is made here, so coordSide must cast to 0..7.
        areHooksAtStart = m_AreHooksAtCoordSideStart[(int)coordSide];
      }
      return areHooksAtStart;
    }

    /// <summary>
    /// Recupera se a armadura está com gancho em um determinado sistema de coordenadas no lado de destino
    /// </summary>
    /// <param name="coordSide">Sistema de coordenadas</param>
    /// <returns>Se a armadura está com gancho em um determinado sistema de coordenadas no lado de destino</returns>
    public bool AreHooksAtEnd(CoordinateSystemTypes coordSide)
    {
      bool areHooksAtEnd = false;
      if (m_AreHooksAtCoordSideEnd != null)
      {
        areHooksAtEnd = m_AreHooksAtCoordSideEnd[(int)coordSide];
      }
      return areHooksAtEnd;
    }

    /// <summary>
    /// Define informações sobre os ganchos da armadura no lado Start
    /// </summary>
    /// <param name="rebarNumber">Número da armadura pai</param>
    /// <param name="lenght">Comprimento total dos ganchos da armadura</param>
    /// <param name="coordSide">Lado a qual pertence o gancho</param>
    public void AddHookInfoToStart(int rebarNumber, double lenght, CoordinateSystemTypes coordSide, RebarGeometry otherGeometry)
    {
      // The bar count comes from Reinforcement, so nothing is recorded until it is set.
      if (Reinforcement == null)
        return;

      switch (coordSide)
      {
        // Hooks are never recorded for NONE, which keeps NONE out of the flag arrays and the info
        // lists.
        case CoordinateSystemTypes.NONE:
          break;

        default:
          {
            // Obtém o número de armaduras existentes
            int count = Reinforcement.GetNumberOfRebars();

            // Se o número da armadura existir
            if (rebarNumber >= 0 && rebarNumber < count)
            {
              // Armadura já adicionada?
              bool foundBefore = false;

              // para salvar a informação caso encontrada
              HookInfo newInfo = null;

              // procura armadura existente, se houver, faz a substituição
              for (int position = 0; position < m_StartHookInfos.Count; ++position)
              {
                // obtém informação
                HookInfo currentInfo = m_StartHookInfos[position];

                // Se a armadura for igual
                if (currentInfo.RebarPositionNumber == rebarNumber && currentInfo.CoordSide == coordSide)
                {
                  // indica que achou armadura
                  foundBefore = true;

                  // Cria nova instância
                  newInfo = new HookInfo();

                  // atribui informação
                  newInfo.CoordSide = coordSide;
                  newInfo.RebarPositionNumber = currentInfo.RebarPositionNumber;

                  // determina comprimento máximo de gancho entre as duas informações
                  newInfo.HookLength = Math.Max(currentInfo.HookLength, lenght);

                  // determina se há reversão na orientação dos ganchos
                  newInfo.InverseOrientation = HasRebarInverseHookInverseOrientation(count, rebarNumber, RebarSideTypes.START, otherGeometry);

                  // guarda informação
                  m_StartHookInfos[position] = newInfo;
                }
              }

              // se a informação não foi encontrada anteriormente
              if (!foundBefore)
              {
                // salva informação
                HookInfo info = new HookInfo();
                info.CoordSide = coordSide;
                info.RebarPositionNumber = rebarNumber;
                info.HookLength = lenght;
                info.InverseOrientation = HasRebarInverseHookInverseOrientation(count, rebarNumber, RebarSideTypes.START, otherGeometry);
                // The side flag is set only on first insertion, because a replacement implies it
                // is already true.
                m_StartHookInfos.Add(info);

                // Indica que o lado de que foi enviado o lado das informações contém ganchos
                m_AreHooksAtCoordSideStart[(int)coordSide] = true;
              }
            }
          }
          break;
      }
    }

    /// <summary>
    /// Recupera o comprimento do gancho para uma determinada armadura no lado de início
    /// </summary>
    /// <param name="rebarNumber">Número da armadura pai</param>
    /// <param name="coordSide">Lado a qual pertence o gancho</param>
    /// <returns>Comprimento total do gancho da armadura</returns>
    double GetHookLenghtAtStart(int rebarNumber, CoordinateSystemTypes coordSide)
    {
      double hookLenght = 0.0;
      // procura comprimento de gancho
      foreach (HookInfo info in m_StartHookInfos)
      {
        // Se a informação corresponde ao coordSide
        if (info.RebarPositionNumber == rebarNumber && info.CoordSide == coordSide)
        {
          // If no info matches, the result is 0. Callers treat 0 as a bar with no hook on this
          // side.
          hookLenght = info.HookLength;
        }
      }

      return hookLenght;
    }

    /// <summary>
    /// Recupera o comprimento do gancho para uma determinada armadura no lado de destino
    /// </summary>
    /// <param name="rebarNumber">Número da armadura pai</param>
    /// <param name="coordSide">Lado a qual pertence o gancho</param>
    /// <returns>Comprimento total do gancho da armadura</returns>
    double GetHookLenghtAtEnd(int rebarNumber, CoordinateSystemTypes coordSide)
    {
      double hookLenght = 0.0;
      // procura comprimento de gancho
      foreach (HookInfo info in m_EndHookInfos)
      {
        // Se a informação corresponde ao coordSide
        if (info.RebarPositionNumber == rebarNumber && info.CoordSide == coordSide)
        {
          hookLenght = info.HookLength;
        }
      }

      return hookLenght;
    }

    /// <summary>
    /// Recupera informações sobre os ganchos no lado de origem
    /// </summary>
    /// <param name="plusDistance">Distância adicional</param>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>Informações sobre os ganchos</returns>
    List<double> GetHookLenghts(double plusDistance, CoordinateSystemTypes coordSide)
    {
      List<double> lenghts = new List<double>();

      // Se o modelo exite
      if (Reinforcement != null)
      {
        // Para todos os devios
        for (int i = 0; i < Reinforcement.GetNumberOfRebars(); i++)
        {
          // Obtém informação atual
          double curLength = GetHookLenghtAtStart(i, coordSide);

          // Se informação diferente de zero
          if (curLength != 0)
          {
            // Soma o comprimento com a distância acrescentada
            curLength += plusDistance;
          }

          // adiciona informação
          lenghts.Add(curLength);
        }
      }

      // The list has one entry per bar in the reinforcement, in bar order, including zeros.
      return lenghts;
    }

    /// <summary>
    /// Recupera informações sobre os ganchos no lado de destino
    /// </summary>
    /// <param name="plusDistance">Distância adicional</param>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>Informações sobre os ganchos</returns>
    List<double> GetHookLenghtsAtEnd(double plusDistance, CoordinateSystemTypes coordSide)
    {
      List<double> lenghts = new List<double>();

      // Se o modelo exite
      if (Reinforcement != null)
      {
        // Para todos os devios
        for (int i = 0; i < Reinforcement.GetNumberOfRebars(); i++)
        {
          // Obtém informação atual
          double curLength = GetHookLenghtAtEnd(i, coordSide);

          // Se informação diferente de zero
          if (curLength != 0)
          {
            // Soma o comprimento com a distância acrescentada
            curLength += plusDistance;
          }

          // adiciona informação
          lenghts.Add(curLength);
        }
      }

      return lenghts;
    }

    /// <summary>
    /// Recupera informações sobre a orientação dos ganchos da armadura
    /// </summary>
    /// <param name="coordSide">Lado do gancho da armadura</param>
    /// <returns>Informações sobre a orientação dos ganchos da armadura</returns>
    private List<bool> GetHookOrientationsAtStart(CoordinateSystemTypes coordSide)
    {
      List<bool> orientations = new List<bool>();

      // Se o modelo exite
      if (Reinforcement != null)
      {
        // Para todos os devios
        for (int i = 0; i < Reinforcement.GetNumberOfRebars(); i++)
        {
          // procura orientação para os ganchos
          foreach (HookInfo info in m_StartHookInfos)
          {
            // One entry is added per stored info, in bar order. Bars with no info on this side add
            // nothing, so the list can be shorter than the bar count.
            if (info.CoordSide == coordSide)
            {
              // Se a armadura correto
              if (info.RebarPositionNumber == i)
              {
                // Obtém orientação
                orientations.Add(info.InverseOrientation);
              }
            }
          }
        }
      }

      return orientations;
    }

    /// <summary>
    /// Recupera informações sobre a orientação dos ganchos da armadura
    /// </summary>
    /// <param name="coordSide">Lado do gancho da armadura</param>
    /// <returns>Informações sobre a orientação dos ganchos da armadura</returns>
    private List<bool> GetHookOrientationsAtEnd(CoordinateSystemTypes coordSide)
    {
      List<bool> orientations = new List<bool>();

      // Se o modelo exite
      if (Reinforcement != null)
      {
        // Para todos os devios
        for (int i = 0; i < Reinforcement.GetNumberOfRebars(); i++)
        {
          // procura orientação para os ganchos
          foreach (HookInfo info in m_EndHookInfos)
          {
            if (info.CoordSide == coordSide)
            {
              // Se a armadura correto
              if (info.RebarPositionNumber == i)
              {
                // Obtém orientação
                orientations.Add(info.InverseOrientation);
              }
            }
          }
        }
      }

      return orientations;
    }

    /// <summary>
    /// Define informações sobre os ganchos da armadura no lado End
    /// </summary>
    /// <param name="rebarNumber">Número da armadura pai</param>
    /// <param name="lenght">Comprimento total dos ganchos da armadura</param>
    /// <param name="coordSide">Lado a qual pertence o gancho</param>
    public void AddHookInfoToEnd(int rebarNumber, double lenght, CoordinateSystemTypes coordSide, RebarGeometry otherGeometry)
    {
      if (Reinforcement == null)
        return;

      switch (coordSide)
      {
        case CoordinateSystemTypes.NONE:
          break;

        default:
          {
            // Obtém o número de armaduras existentes
            int count = Reinforcement.GetNumberOfRebars();

            // Se o número da armadura existir
            if (rebarNumber >= 0 && rebarNumber < count)
            {
              // Armadura já adicionada?
              bool foundBefore = false;

              // para salvar a informação caso encontrada
              HookInfo newInfo = null;

              // procura armadura existente, se houver, faz a substituição
              for (int position = 0; position < m_EndHookInfos.Count; ++position)
              {
                // obtém informação
                HookInfo currentInfo = m_EndHookInfos[position];

                // Se a armadura for igual
                if (currentInfo.RebarPositionNumber == rebarNumber && currentInfo.CoordSide == coordSide)
                {
                  // indica que achou armadura
                  foundBefore = true;

                  // Cria nova instância
                  newInfo = new HookInfo();

                  // atribui informação
                  newInfo.CoordSide = coordSide;
                  newInfo.RebarPositionNumber = currentInfo.RebarPositionNumber;

                  // determina comprimento máximo de gancho entre as duas informações
                  newInfo.HookLength = Math.Max(currentInfo.HookLength, lenght);

                  // determina se há reversão na orientação dos ganchos
                  newInfo.InverseOrientation = HasRebarInverseHookInverseOrientation(count, rebarNumber, RebarSideTypes.END, otherGeometry);

                  // guarda informação
                  m_EndHookInfos[position] = newInfo;
                }
              }

              // se a informação não foi encontrada anteriormente
              if (!foundBefore)
              { 
                // salva informação
                HookInfo info = new HookInfo();
                info.CoordSide = coordSide;
                info.RebarPositionNumber = rebarNumber;
                info.HookLength = lenght;
                info.InverseOrientation = HasRebarInverseHookInverseOrientation(count, rebarNumber, RebarSideTypes.END, otherGeometry);
                m_EndHookInfos.Add(info);

                // Indica que o lado de que foi enviado o lado das informações contém ganchos
                m_AreHooksAtCoordSideEnd[(int)coordSide] = true;
              }
            }
          }
          break;
      }
    }

    /// <summary>
    /// Determina se armadura possui orientação inversa ao adicionar ganchos no modelo
    /// </summary>
    /// <param name="totalRebars">total de armaduras</param>
    /// <param name="rebarPosition">posição atual da armadura</param>
    /// <param name="rebarSide">lado do gancho</param>
    /// <returns>true se houver inversão</returns>
    bool HasRebarInverseHookInverseOrientation(int totalRebars, int rebarPosition, RebarSideTypes rebarSide, RebarGeometry otherGeometry)
    {
      bool hasRebarInverseHookOrientation = false;

      // NONE and any type not listed leave the result false.
      switch (m_HookOrientationType)
      {
        case HookOrientationTypes.FIRST_INVERSE:
          // Only the first bar of the set is inverted.
          if (rebarPosition == 0)
            hasRebarInverseHookOrientation = true;
          break;

        case HookOrientationTypes.LAST_INVERSE:
          // Only the last bar is inverted. For example, with 5 bars, position 4 is inverted.
          if (rebarPosition + 1 == totalRebars)
            hasRebarInverseHookOrientation = true;
          break;

        // This needs Project() to have run, because it reads the projected centerline and the
        // projected geometry indexed by rebarPosition.
        case HookOrientationTypes.INSIDE_DIRRECTON:

          // Obtém o vetor de direção da armadura pai projetada
          Vector direction = new Vector(m_ProjectedRebarFatherPartCenterline.Point2 - m_ProjectedRebarFatherPartCenterline.Point1);
          direction.Normalize();

          // Determina o plano de verificação
          double position1 = direction.GetNormal().Dot(new Vector(m_ProjectedRebarFatherPartCenterline.Point1));
          double position2 = direction.GetNormal().Dot(new Vector(m_ProjectedRebarFatherPartCenterline.Point2));

          // obtém ponto central da armadura atual, projetada
          Point globalStartPoint = new Point();

          // lista de pontos da armadura atual projetada
          List<Point> curRebarProjectedPointList = m_ProjectedRebarGeometry[rebarPosition];

          // obtém pontos de posição e verifica se geometria não é nula e tem pontos
          switch (rebarSide)
          {
            case RebarSideTypes.START:
              // Assumes the bar's projected list has at least one point.
              globalStartPoint = curRebarProjectedPointList[0];
              break;

            case RebarSideTypes.END:
              globalStartPoint = curRebarProjectedPointList[curRebarProjectedPointList.Count - 1];
              break;
          }

          // saber se a armadura está entre a armadura pai em relação à direção projetada
          double curRebarPosition = direction.GetNormal().Dot(new Vector(globalStartPoint));

          // se estiver dentro da direção projetada
          if (curRebarPosition >= position1 && curRebarPosition <= position2)
          {
            // determina se está na metade da direção projetada
            if (IsPointLeft(m_ProjectedRebarFatherPartCenterline.Point1, m_ProjectedRebarFatherPartCenterline.Point2, globalStartPoint))
              hasRebarInverseHookOrientation = false;
            else
              hasRebarInverseHookOrientation = true;
          }
          // caso contrário está fora da direção projetada
          else
          {
            // determina se está na metade da direção projetada
            if (IsPointLeft(otherGeometry.ProjectedRebarFatherPartCenterLine.Point1, otherGeometry.ProjectedRebarFatherPartCenterLine.Point2, globalStartPoint))
              hasRebarInverseHookOrientation = false;
            else
              hasRebarInverseHookOrientation = true;
          }

          // The start side gets the opposite result of the end side for the same position.
          if (rebarSide == RebarSideTypes.START)
            hasRebarInverseHookOrientation = !hasRebarInverseHookOrientation;

          break;
      }

      return hasRebarInverseHookOrientation;
    }

    /// <summary>
    /// Determina se ponto está à esquerda da direção / direção inversa da direção
    /// </summary>
    /// <param name="line_Point1">Primeiro ponto da linha</param>
    /// <param name="line_Point2">Segundo ponto da linha</param>
    /// <param name="pointToCheck">Ponto a ser verificado</param>
    /// <returns>Se está para a direita</returns>
    bool IsPointLeft(Point line_Point1, Point line_Point2, Point pointToCheck)
    {
      // This is the 2D cross product of (P1 - P2) and (Q - P2), using X and Y only, which fits
      // projected points with Z of 0. For P1=(0,0), P2=(1,0), Q=(0.5,1), the value is (-1)(1) -
      // (-0.5)(0) = -1, which returns true. A collinear point gives 0 and returns false.
      bool value = true;

      // Verifica se delta X indica que o ponto está à direita
      double veridficationValue = (
          (line_Point1.X - line_Point2.X) * (pointToCheck.Y - line_Point2.Y) -
          (pointToCheck.X - line_Point2.X) * (line_Point1.Y - line_Point2.Y));

      // determina o retorno
      if (veridficationValue < 0)
        value = true;
      else
        value = false;

      return value;
    }

    /// <summary>
    /// converte lista de números para um string com separador
    /// </summary>
    /// <param name="list">Lista de dados</param>
    /// <returns>Valores convertidos para string</returns>
    string ConvertListOfDoubleToString(List<double> list)
    {
      string result = string.Empty;

      // Para cada valor da lista
      foreach (double value in list)
      {
        // Obtém informação convertida
        string strValue = "0";
        try
        {
          // en-US formatting always uses '.' as the decimal mark, whatever the machine's locale.
          // Values are rounded to 2 places, so 123.456 becomes "123.46". If conversion fails, "0"
          // is kept.
          strValue = Convert.ToString(Math.Round(value, 2), m_ci);
        }
        catch
        {
        }

        // Retira espaços
        strValue = strValue.Trim();

        // Adiciona informação em uma variável
        result += strValue + "|";
      }

      return result;
    }

    /// <summary>
    /// converte lista de bool para um string com separador.
    /// Seu valor refere se o gancho está na orientação padrão. Portanto, a lógica utilizada para setar o
    /// caractere é a inversa do valor booleano que representa se o gancho está na reversa.
    /// </summary>
    /// <param name="list">Lista de dados</param>
    /// <returns>Valores convertidos para string</returns>
    string ConvertListOfBoolToString(List<bool> list, bool inverseResult)
    {
      string result = string.Empty;

      // Para cada valor da lista
      foreach (bool v in list)
      {
        // checa o valor para determinar se este gancho está na orientação padrão.
        if (v)
        {
          // Both public callers pass true. An inverted hook then writes "-\" and a standard hook
          // writes "+\", with a backslash after each entry including the last.
          if (inverseResult)
            result += "-\\";
          else
            result += "+\\";
        }
        else if (!v)
        {
          if (inverseResult)
            result += "+\\";
          else
            result += "-\\";
        }
      }

      return result;
    }

    /// <summary>
    /// Recupera string com informações sobre os ganchos da armadura no lado div start
    /// </summary>
    /// <param name="plusDistance">Distância a ser acrescentada</param>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>string com informações sobre os ganchos da armadura no lado div start</returns>
    public string GetHookLengthsAtStartString(double plusDistance, CoordinateSystemTypes coordSide)
    {
      // The string is built from the start-side hook list.
      return ConvertListOfDoubleToString(GetHookLenghts(plusDistance, coordSide));
    }

    /// <summary>
    /// Recupera string com informações sobre os ganchos da armadura no lado div End
    /// </summary>
    /// <param name="plusDistance">Distância a ser acrescentada</param>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>string com informações sobre os ganchos da armadura no lado div End</returns>
    public string GetHookLenghtsAtEndString(double plusDistance, CoordinateSystemTypes coordSide)
    {
      return ConvertListOfDoubleToString(GetHookLenghtsAtEnd(plusDistance, coordSide));
    }

    /// <summary>
    /// Recupera string com informações sobre a orientação dos ganchos da armadura no lado div start
    /// </summary>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>string com informações sobre a orientação dos ganchos da armadura no lado div start</returns>
    public string GetHookOrientationsAtStartString(CoordinateSystemTypes coordSide)
    {
      return ConvertListOfBoolToString(GetHookOrientationsAtStart(coordSide), true);
    }

    /// <summary>
    /// Recupera string com informações sobre a orientação dos ganchos da armadura no lado div end
    /// </summary>
    /// <param name="coordSide">Lado do gancho</param>
    /// <returns>string com informações sobre a orientação dos ganchos da armadura no lado div end</returns>
    public string GetHookOrientationsAtEndString(CoordinateSystemTypes coordSide)
    {
      return ConvertListOfBoolToString(GetHookOrientationsAtEnd(coordSide), true);
    }

    /// <summary>
    /// Obtém a linha de centro da armadura pai
    /// </summary>
    public void FillGlobalCenterline()
    {
      // Limpa linha de centro traduzida
      m_TranslatedFatherPartCenterline = new LineSegment();

      // With no father part, the translated centerline stays an empty segment and the untranslated
      // one keeps its previous value.
      if (m_ReinforcementFatherPart != null)
      {
        LineSegment currentCenterLine = new LineSegment();

        // Obtém linha de centro
        ArrayList points = m_ReinforcementFatherPart.GetCenterLine(true);

        // define pontos de início e final da linha de centro
        currentCenterLine.Point1 = points[0] as Point;
        // Only the first and last centerline points are kept. This assumes GetCenterLine returned
        // at least one point.
        currentCenterLine.Point2 = points[points.Count - 1] as Point;

        // salva informação
        m_FatherPartCenterline = currentCenterLine;
      }
    }


    /// <summary>
    /// Obtém a lista da geometria original da armadura
    /// </summary>
    public void FillGlobaRebarPoints()
    {
      if (m_Reinforcement != null)
      {
        m_OriginalRebarGeometry.Clear();
        m_TranslatedRebarGeometry.Clear();

        // Obtém todas as geometrias das barras
        ArrayList rebarGeometries = m_Reinforcement.GetRebarGeometries(m_IsWithHooks);

        // obtém pontos de cada barra adquirida
        for (int i = 0; i < rebarGeometries.Count; i++)
        {
          // Each bar's Shape.Points come in model order. Bars that yield no points are not added.
          ArrayList points = ((Tekla.Structures.Model.RebarGeometry)rebarGeometries[i]).Shape.Points;
          List<Point> currentPointList = new List<Point>();
          for (int j = 0; j < points.Count; j++)
          {
            Point point = (Point)points[j];
            currentPointList.Add(point);
          }
          if(currentPointList.Count>0) m_OriginalRebarGeometry.Add(currentPointList);
        }
      }
    }

    /// <summary>
    /// Recalcula os pontos da armadura em ralação
    /// </summary>
    /// <param name="basePlane">Plano da armadura original</param>
    /// <param name="newPlane">Plano da armadura nova</param>
    public void RecalculateRebarPointsToLocalCoordinates(Tekla.Structures.Model.TransformationPlane basePlane, Tekla.Structures.Model.TransformationPlane newPlane)
    {
      if (basePlane == null || newPlane == null)
      {
        return;
      }

      m_TranslatedRebarGeometry.Clear();

      // obtém as matrizes dos planos
      Matrix baseToGlobalOriginalRebar = basePlane.TransformationMatrixToGlobal;
      Matrix globalToNewRebar = newPlane.TransformationMatrixToLocal;

      // Converte para o novo sistema de coordenadas
      foreach (List<Point> rebarPoints in m_OriginalRebarGeometry)
      {
        List<Point> curTranslatedRebarPoints = new List<Point>();

        // Para cada ponto da geometria da armadura
        for (int curPointPosition = 0; curPointPosition < rebarPoints.Count; curPointPosition++)
        {
          // obtém o ponto
          Point currentRebarPoint = rebarPoints[curPointPosition];

          // obtém o novo ponto
          Point translatedPoint = globalToNewRebar.Transform(
            baseToGlobalOriginalRebar.Transform(currentRebarPoint));

          // adiciona o ponto
          curTranslatedRebarPoints.Add(translatedPoint);
        }
        m_TranslatedRebarGeometry.Add(curTranslatedRebarPoints);
      }
    }

    /// <summary>
    /// Recalcula o centro da armadura pai translada
    /// </summary>
    /// <param name="basePlane">Plano da armadura original</param>
    /// <param name="newPlane">Plano da armadura nova</param>
    public void RecalculateRebarFatherPartCenterlineToLocalCoordinates(Tekla.Structures.Model.TransformationPlane basePlane, Tekla.Structures.Model.TransformationPlane newPlane)
    {
      if (basePlane == null || newPlane == null)
      {
        return;
      }
      // The centerline gets the same base → global → new transform as the bar points, so both stay
      // in one coordinate system.
      Point p1 = newPlane.TransformationMatrixToLocal.Transform(
                     basePlane.TransformationMatrixToGlobal.Transform(m_FatherPartCenterline.Point1));

      Point p2 = newPlane.TransformationMatrixToLocal.Transform(
                     basePlane.TransformationMatrixToGlobal.Transform(m_FatherPartCenterline.Point2));

      m_TranslatedFatherPartCenterline = new LineSegment(p1, p2);
    }

    /// <summary>
    /// Projeta um ponto em um determinado plano utilizando o sistema de coordenadas determinado pelo tipo do sistema de coordenadas
    /// </summary>
    /// <param name="pointToProject">Ponto a ser projetado</param>
    /// <param name="plane">Plano de projeção</param>
    /// <returns>Ponto projetado</returns>
    Point ProjectsAPointOnAnPlane(Point pointToProject, GeometricPlane plane)
    {
      Point projectedPoint = null;

      Point projPointOnPlane = Tekla.Structures.Geometry3d.Projection.PointToPlane(pointToProject, plane);
      // This picks two of the plane coordinates per side and sets Z to 0. BACK, TOP and RIGHT flip
      // the sign of one axis. FRONT and START keep X and Y. NONE returns null.
      switch (m_CoordinateSystemTypes)
      {
        case CoordinateSystemTypes.FRONT:
        case CoordinateSystemTypes.START:
          projectedPoint = new Point(projPointOnPlane.X, projPointOnPlane.Y, 0);
          break;

        case CoordinateSystemTypes.BACK:
          projectedPoint = new Point(projPointOnPlane.X, -projPointOnPlane.Y, 0);
          break;

        case CoordinateSystemTypes.TOP:
          projectedPoint = new Point(projPointOnPlane.X, -projPointOnPlane.Z, 0);
          break;

        case CoordinateSystemTypes.BOTTOM:
          projectedPoint = new Point(projPointOnPlane.X, projPointOnPlane.Z, 0);
          break;

        case CoordinateSystemTypes.LEFT:
          projectedPoint = new Point(projPointOnPlane.Z, projPointOnPlane.Y, 0);
          break;

        case CoordinateSystemTypes.RIGHT:
          projectedPoint = new Point(-projPointOnPlane.Z, projPointOnPlane.Y, 0);
          break;
      }

      return projectedPoint;
    }

    /// <summary>
    /// Projeta armadura neste projeto
    /// </summary>
    public void Project()
    {
      // Se as informações do sistema de coordenadas existir
      if (m_ProjectionCoordSystem != null)
      {
        // Cria projeção
        m_ProjectedRebarGeometry.Clear();
        // The plane is built from the projection coordinate system's origin and axes.
        GeometricPlane plane = new GeometricPlane(m_ProjectionCoordSystem);
        foreach (List<Point> rebarPoints in m_TranslatedRebarGeometry)
        {
          // prepara lista para receber pontos projetados
          List<Point> curProjectedPoints = new List<Point>();

          // para cada ponto de cada linha
          foreach (Point p in rebarPoints)
          {
            // Projeta ponto
            Point projectedPoint = ProjectsAPointOnAnPlane(p, plane);

            // adiciona ponto
            curProjectedPoints.Add(projectedPoint);
          }

          // adicona linha de pontos
          m_ProjectedRebarGeometry.Add(curProjectedPoints);
        }

        // Projeta linha de centro da armadura pai
        Point projectedLinePoint01 = ProjectsAPointOnAnPlane(m_TranslatedFatherPartCenterline.Point1, plane);
        // The centerline is projected with the same side mapping, so it shares a 2D frame with the
        // bars. It uses the translated centerline, which is empty until the recalculation has run.
        Point projectedLinePoint02 = ProjectsAPointOnAnPlane(m_TranslatedFatherPartCenterline.Point2, plane);
        m_ProjectedRebarFatherPartCenterline = new LineSegment(projectedLinePoint01, projectedLinePoint02);
      }
    }

    public void ProjectCenterline()
    {

    }

    /// <summary>
    /// Ordena lista de pontos, por um determinado eixo
    /// </summary>
    /// <param name="pointList">Lista de pontos a ser ordenada</param>
    /// <param name="axis">eixo em que a lista será ordenada</param>
    public static void SortPointListByAxis(ref List<Point> pointList, Vector axis)
    {
      List<Point> listToSort = new List<Point>();

      foreach (Point p in pointList)
      {
        // Copies are sorted, so the Point objects that pointList held before are left unchanged.
        Point copy = new Point(p);
        if (copy != null)
          listToSort.Add(copy);
      }

      // List.Sort is not stable, so points at equal axis positions may change relative order.
      listToSort.Sort(new AxisPointComparer(axis));

      pointList.Clear();

      foreach (Point p in listToSort)
      {
        pointList.Add(p);
      }
    }

    /// <summary>
    /// Recupera segmento de linha entre o primeiro e o segundo pontos de uma geometria
    /// </summary>
    /// <param name="geometry">geometria</param>
    /// <returns>Segmento de linha</returns>
    public static LineSegment GetGeometryStartSegment(List<Point> geometry)
    {
      // Calcula ginal da armadura
      LineSegment start = new LineSegment();

      // Ao menos dois pontos existentes na geometria
      if (geometry != null && geometry.Count >= 2)
      {
        // Point1 is the second point, so the segment points outward toward the bar's start. With
        // fewer than two points, the segment is left at its default.
        start.Point1 = geometry[1];
        start.Point2 = geometry[0];
      }

      return start;
    }

    /// <summary>
    /// Recupera a linha do final da armadura
    /// </summary>
    /// <param name="geometry">geometria</param>
    /// <returns>Segmento da linha</returns>
    public static LineSegment GetGeometryEndSegment(List<Point> geometry)
    {
      // Calcula ginal da armadura
      LineSegment end = new LineSegment();

      // Ao menos dois pontos existentes na geometria
      if (geometry != null && geometry.Count >= 2)
      {
        // The segment runs from the second-to-last point to the last, pointing outward at the
        // bar's end.
        end.Point1 = geometry[geometry.Count - 2];
        end.Point2 = geometry[geometry.Count - 1];
      }

      return end;
    }

    /// <summary>
    /// Compara pontos por um determinado eixo
    /// </summary>
    class AxisPointComparer : IComparer<Point>
    {
      Vector m_CompareAxis;

      /// <summary>
      /// Cria a classe que irá ordenar pelo eixo atual
      /// </summary>
      /// <param name="vector">eixo a ser ordenado</param>
      internal AxisPointComparer(Vector vector)
      {
        m_CompareAxis = vector;
      }

      /// <summary>
      /// Compara se um ponto é igual, maior ou menor a outro ponto da lista
      /// </summary>
      /// <param name="a">Primeiro ponto</param>
      /// <param name="b">Segundo ponto</param>
      /// <returns>Informação da comparação</returns>
      public int Compare(Point a, Point b)
      {
        // Points are ordered by their projection on the unit axis, so the axis length does not
        // change the order.
        double x = m_CompareAxis.GetNormal().Dot(new Vector(a));
        double y = m_CompareAxis.GetNormal().Dot(new Vector(b));

        if (x > y)
          return 1;
        else if (y > x)
          return -1;

        return 0;
      }
    }


  }
}
